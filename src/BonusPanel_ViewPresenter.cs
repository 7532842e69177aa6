/*
 * Shows the daily bonus buttons. Each button learns its index as its bonus id and is enabled when
 * DailyBonus awards that id. When pressed, it credits that bonus's coins from DailyBonusManager
 * and disables itself.
 */
using UnityEngine;

public class BonusPanel_ViewPresenter : MonoBehaviour {
	public BonusButton[] _bonusButtonList;
	public GameObject _coinShowerParticles;
	void Start()
    {
		for (int i = 0; i < _bonusButtonList.Length; i++) {
			_bonusButtonList [i]._bonusId = i;
		}
	}
	public void Activate_Bonus_Button(int buttonId)
    {
        Debug.Log("Activate Bonus called");
        if (_bonusButtonList[buttonId] != null) {
			_bonusButtonList [buttonId]._bonusButton.interactable = true;
			// Clears the label so an enabled button shows no leftover text.
			_bonusButtonList [buttonId]._bonusText.text = string.Empty;
		}
	}

	public void Avail_Bonus(BonusButton _bonusButton)
    {
        Debug.Log("Avail Bonus called");
        _DataManager.Instance.Coins += DailyBonusManager.Instance._dailyBonuses[_bonusButton._bonusId]._coinsReward;
		_bonusButton._bonusButton.interactable = false;
		if(_coinShowerParticles)
			_coinShowerParticles.SetActive(true);
    }
	public void Close_Bonus_Panel()
    {
		gameObject.SetActive(false);

	}
}
