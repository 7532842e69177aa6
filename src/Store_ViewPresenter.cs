/*
 * Runs the booster shop. A purchase charges coins, bumps a local multiplier or flag, then pushes
 * all those fields into _DataManager's prefs. Without enough coins it switches to the
 * real-currency panel instead.
 */
using UnityEngine;

public class Store_ViewPresenter : MonoBehaviour
{

    [Header("Daily Bonuses")]
    [Space(6f)]
    [HideInInspector]
    public bool _useHealthBooster;
    [HideInInspector]
    public bool _useSpeedBooster;
    [HideInInspector]
    public bool _useEnemyDamageBooster;
    [HideInInspector]
    public bool _useShieldBooster;
    [HideInInspector]
    public bool _useTimerBooster;
    /// <summary>
    /// Counters, not factors: each purchase adds 1 to the matching one.
    /// </summary>
    [HideInInspector]
    public int _healthMultiplier;
    [HideInInspector]
    public int _speedMultiplier;
    [HideInInspector]
    public int _enemyDamageMultiplier;
    [Header("PANELS")]
    public GameObject Booster_Panel;
    public GameObject RealCurrency_Panel;
    void Start()
    {
        Update_Values();
    }
    /// <summary>
    /// Writes the fields into _DataManager and never reads back, so stored values become whatever
    /// the fields hold now.
    /// </summary>
    public void Update_Values()
    {
        if (_DataManager.Instance != null)
        {
            _DataManager.Instance.Health_Multiplier = _healthMultiplier;
            _DataManager.Instance.Speed_Multiplier = _speedMultiplier;
            _DataManager.Instance.EnemyDamage_Multiplier = _enemyDamageMultiplier;
            _DataManager.Instance.UseShieldBooster = _useShieldBooster;
            _DataManager.Instance.UseTimeBooster = _useTimerBooster;
        }
    }
    public void BuyBooster(Store_Item obj)
    {
        _SoundManager.Instance.Play_ButtonClick_Sound();
        // With 300 coins, a 500-coin booster opens the real-currency panel and charges nothing.
        // With exactly 500, the balance is charged down to 0.
        if (_DataManager.Instance.Coins < obj.price)
        {
            // Show Real Currency Panal
            Booster_Panel.SetActive(false);
            RealCurrency_Panel.SetActive(true);
        }
        else
        {
            // The Coins setter writes PlayerPrefs without saving; the shared key is flushed by any
            // later PlayerPrefs.Save.
            _DataManager.Instance.Coins -= obj.price;
            switch (obj._type)
            {
                case StoreItemType.Health_Multiplier:
                    _healthMultiplier++;
                    break;
                case StoreItemType.Speed_Multiplier:
                    _speedMultiplier++;
                    break;
                case StoreItemType._enemyDamageMultiplier:
                    _enemyDamageMultiplier++;
                    break;
                // Flag boosters switch on; there is no counter for them.
                case StoreItemType.Shield_Resistance:
                    _useShieldBooster = true;
                    break;
                case StoreItemType.Timer_Booster:
                    _useTimerBooster = true;
                    break;
            }
            Update_Values();
        }
    }
    public void On_Back_Pressed()
    {
        _SoundManager.Instance.Play_ButtonClick_Sound();
    }
}
