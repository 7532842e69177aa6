/*
 * Drives the game's service components through scenes loaded by the shared test base and checks
 * what players would see. The in-app store, the daily bonus panel, the booster shop, both sound
 * managers, the persistent singleton and the timing helpers are covered. Coin totals build on the
 * 1000 coins a fresh menu starts with, as the first two tests show. Persistent state such as
 * PlayerPrefs keys and static fields is set before a scene loads, because the components read it
 * while starting up.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void StoreAnswersUnpaidAndAPaidPurchaseDeliversItsItem()
    {
        // A fresh launch: the store controller is kept in static fields across scene loads.
        foreach (string name in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(InAppPurchases).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Menu();
        InAppPurchases store = Find<InAppPurchases>();
        // Three consumable products and one non-consumable are registered, and ads start enabled
        // (RemoveAds is 0, not the -1 default).
        Assert.Equal(3, Engine.Logs.FindAll(l => l.StartsWith("consumable : ")).Count);
        Assert.Equal(1, Count("non-consumable : " + InAppPurchases.SKU_PURCHASE_NONCONSUMABLE_COINS_REMOVEADS));
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds", -1));

        // With StandInStore.Paid false the purchase fails: coins stay at 1000 and the failure is
        // logged with the product id.
        store.BuyItem(0);
        Assert.Equal(1000, Coins);
        Assert.Contains(Engine.Logs, l => l.StartsWith("OnPurchaseFailed: FAIL. Product: '" + InAppPurchases.SKU_PURCHASE_CONSUMABLE_COINS_500));
        // The finally block resets the static Paid flag even when an assertion fails, so later
        // tests still see unpaid purchases.
        try
        {
            StandInStore.Paid = true;
            store.BuyItem(0);
            store.BuyItem(1);
            store.BuyItem(2);
            // Items 0, 1 and 2 add 500, 1500 and 2500 coins, so the total is 1000 + 4500 = 5500.
            Assert.Equal(1000 + 500 + 1500 + 2500, Coins);
            store.BuyItem(3);
            Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        }
        finally
        {
            StandInStore.Paid = false;
        }
        // Restoring purchases is refused on the test platform, and the log message names
        // Application.platform.
        store.RestorePurchases();
        Assert.Equal(1, Count("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform));
    }

    [Fact]
    public void DailyBonusOpensADayLaterAndPaysOnce()
    {
        // One day and one minute ago is just past the 24-hour mark, so the bonus panel opens on
        // the menu.
        PlayerPrefs.SetString("GAME_LAST_OPENED", DateTime.Now.AddDays(-1).AddMinutes(-1).ToString());
        Menu();
        // The panel is found only after one further engine step.
        Engine.Run(Engine.Step);
        BonusPanel_ViewPresenter panel = Find<BonusPanel_ViewPresenter>();
        Assert.NotNull(panel);
        // Only the first day's button is usable and its text is empty. Opening the panel records
        // BONUS_0 and counts one bonus given before anything is claimed.
        Assert.True(panel._bonusButtonList[0]._bonusButton.interactable);
        Assert.Equal("", panel._bonusButtonList[0]._bonusText.text);
        Assert.False(panel._bonusButtonList[1]._bonusButton.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("BONUS_0"));
        Assert.Equal(1, _DataManager.Instance.Total_Bonus_Given);

        // Claiming the first bonus pays 100 coins (1000 to 1100) and disables its button, so it
        // pays once.
        panel.Avail_Bonus(panel._bonusButtonList[0]);
        Assert.Equal(1100, Coins);
        Assert.False(panel._bonusButtonList[0]._bonusButton.interactable);
        panel.Close_Bonus_Panel();
        Assert.False(panel.gameObject.activeSelf);

        // Twenty hours is under a day, so no panel appears. Moving the stored time back five more
        // hours makes it 25 hours, and the panel then offers the second day's button.
        PlayerPrefs.SetString("GAME_LAST_OPENED", DateTime.Now.AddHours(-20).ToString());
        Menu();
        Assert.Null(Find<BonusPanel_ViewPresenter>());
        DateTime lastOpened = DateTime.Parse(PlayerPrefs.GetString("GAME_LAST_OPENED"));
        PlayerPrefs.SetString("GAME_LAST_OPENED", lastOpened.AddHours(-5).ToString());
        Menu();
        panel = Find<BonusPanel_ViewPresenter>();
        Assert.False(panel._bonusButtonList[0]._bonusButton.interactable);
        Assert.True(panel._bonusButtonList[1]._bonusButton.interactable);
        Assert.Equal(2, _DataManager.Instance.Total_Bonus_Given);
    }

    [Fact]
    public void BoosterStoreTakesThePriceAndStoresTheBooster()
    {
        Menu();
        // The health booster costs 100 (300 to 200) and the speed booster costs 200 (200 to 0).
        // Each purchase stores one booster.
        Coins = 300;
        Store_ViewPresenter store = Find<Store_ViewPresenter>();
        Store_Item health = GameObject("Health_Multiplier").GetComponent<Store_Item>();
        store.BuyBooster(health);
        Assert.Equal(200, Coins);
        Assert.Equal(1, _DataManager.Instance.Health_Multiplier);
        store.BuyBooster(GameObject("Speed_Multiplier").GetComponent<Store_Item>());
        Assert.Equal(0, Coins);
        Assert.Equal(1, _DataManager.Instance.Speed_Multiplier);
        Assert.False(store.RealCurrency_Panel.activeSelf);

        // With 0 coins the purchase is refused: coins and the booster count stay unchanged, and
        // the booster panel is swapped for the real-currency panel.
        store.BuyBooster(health);
        Assert.Equal(0, Coins);
        Assert.Equal(1, _DataManager.Instance.Health_Multiplier);
        Assert.True(store.RealCurrency_Panel.activeSelf);
        Assert.False(store.Booster_Panel.activeSelf);

        // The click source is stopped first, so isPlaying afterwards proves the back button played
        // the click.
        AudioSource click = Find<_SoundManager>().GetComponent<AudioSource>();
        click.Stop();
        store.On_Back_Pressed();
        Assert.True(click.isPlaying);
    }

    [Fact]
    public void AudioManagerPlaysEachSoundAndPausesAllAudio()
    {
        Level(1);
        AudioManager audio = AudioManager.instance;
        audio.PlayButtonSound();
        audio.PlayCollisionSound();
        audio.PlayLevelSuccessSound();
        audio.PlayLevelFailSound();
        audio.PlayBgSound();
        // All five sources play together, so each sound has its own AudioSource.
        foreach (AudioSource source in new[] { audio.buttonSound, audio.collisionSound, audio.levelSuccessSound, audio.levelFailSound, audio.bgMusic })
            Assert.True(source.isPlaying);
        audio.StopBgMusic();
        Assert.False(audio.bgMusic.isPlaying);
        // StopAllSounds and PlayAllSounds toggle the global AudioListener.pause rather than each
        // source.
        audio.StopAllSounds();
        Assert.True(AudioListener.pause);
        audio.PlayAllSounds();
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void SoundManagerPlaysTheMusicOfEachEvent()
    {
        Menu();
        _SoundManager sound = _SoundManager.Instance;
        AudioSource source = sound.GetComponent<AudioSource>();
        sound.Play_ButtonClick_Sound();
        Assert.True(source.isPlaying);
        // The level events are raised statically through _EventManager, and the sound manager
        // swaps its single source's clip in response.
        _EventManager.OnLevelPassed();
        Assert.Same(sound._levelCompleteSound, source.clip);
        _EventManager.OnLevelFailed();
        Assert.Same(sound._levelFailSound, source.clip);
        sound.Play_Gameplay_Sound();
        Assert.Contains(source.clip, sound._gameplaySounds);
        // Passing true pauses the source and false resumes it.
        sound.Pause_Resume_GameplaySounds(true);
        Assert.False(source.isPlaying);
        sound.Pause_Resume_GameplaySounds(false);
        Assert.True(source.isPlaying);

        AudioClip playing = source.clip;
        // After the Splash scene loads, a level-passed event no longer changes the clip.
        Engine.Load("Splash");
        _EventManager.OnLevelPassed();
        Assert.Same(playing, source.clip);
    }

    [Fact]
    public void PersistentSingletonIsMadeOnDemandKeptAndNeverDoubled()
    {
        Menu();
        _EventManager events = _EventManager.Instance;
        Assert.NotNull(events);
        Assert.Same(events, _EventManager.Instance);
        Engine.Load("Splash");
        Assert.Same(events, _EventManager.Instance);
        // A second _EventManager is destroyed within one step. Unity's overloaded bool makes the
        // destroyed component compare false, and Instance keeps the first one.
        _EventManager duplicate = new GameObject("Duplicate").AddComponent<_EventManager>();
        Engine.Run(Engine.Step);
        Assert.False(duplicate);
        Assert.Same(events, _EventManager.Instance);
    }

    [Fact]
    public void HelpersTimeObjectsAndKeepUnlockedLevelsRising()
    {
        // Loading the menu resets a changed time scale to 1.
        Time.timeScale = 0.5f;
        Menu();
        Assert.Equal(1f, Time.timeScale);
        GameObject late = new GameObject("Late");
        late.SetActive(false);
        // The object stays inactive at 1.9 seconds and is active by 2.1, bracketing the 2-second
        // delay.
        _GameManager.Instance.StartCoroutine(_GameManager.Instance.Timer_To_Activate_Object(2f, late));
        Engine.Run(1.9f);
        Assert.False(late.activeSelf);
        Engine.Run(0.2f);
        Assert.True(late.activeSelf);

        // LevelsUnlocked only rises: setting 3 after 5 leaves 5.
        _DataManager.Instance.LevelsUnlocked = 5;
        _DataManager.Instance.LevelsUnlocked = 3;
        Assert.Equal(5, _DataManager.Instance.LevelsUnlocked);

        Level(1);
        // The sparks object from level 1 survives 2.9 seconds and is gone after 3.1.
        GameObject sparks = Find<SelfDestroyScript>().gameObject;
        Engine.Run(2.9f);
        Assert.True(sparks);
        Engine.Run(0.2f);
        Assert.False(sparks);
    }

    static GameObject GameObject(string name)
    {
        return Engine.Objects.Find(go => go.name == name);
    }
}
