/*
 * Drives the gameplay scene through the shared GameTest helpers and a simulated clock, pinning how
 * a level behaves from its start and intro through objective, battery, timer, charging, garage
 * repair, collisions, success, failure, revive, store, pause menus, control and sky modes, level
 * advance and language. Static Constant flags and PlayerPrefs values are set before a level is
 * loaded, because the level reads them as it starts. Time advances with Engine.Run, in whole
 * seconds or single Engine.Step ticks. Each test then checks GameObject states, Time.timeScale and
 * audio, and uses Count to check how many ad and analytics messages were produced.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
    /// <summary>
    /// Stored choices are set before Level(5) because they are read as the level starts: control
    /// mode 1 gives steering with its tick, ModeDecider true picks skybox[1], and a stored
    /// "Language" of Spanish labels the next button. Level 5 shows the timer with 120 seconds,
    /// while level 0 hides it and starts from 43, so the starting time comes from each level.
    /// </summary>
    [Fact]
    public void LevelStartAppliesTheLevelTableAndTheStoredChoices()
    {
        Constant.ControlModeDecider = 1;
        Constant.ModeDecider = true;
        PlayerPrefs.SetString("Language", "Spanish");
        GamePlayUIController ui = Level(5);
        LevelsManager levels = Find<LevelsManager>();
        Assert.True(levels.level[5].activeSelf);
        Assert.False(levels.level[4].activeSelf);
        Assert.True(ui.timerHide.activeSelf);
        Assert.Equal(120f, ui.TimeLeft);
        Assert.True(Constant.Steer && ui.Steer_tick.activeSelf);
        Assert.Same(ui.skybox[1], RenderSettings.skybox);
        Assert.Equal("Siguiente", ui._Next.text);

        ui = Level(0);
        Assert.False(ui.timerHide.activeSelf);
        Assert.Equal(43f, ui.TimeLeft);
    }

    [Fact]
    public void IntroShowsThreeCamerasThenTheControlsOfTheMode()
    {
        Constant.ControlModeDecider = 2;
        GamePlayUIController ui = Level(4);
        CameraAnimationManager intro = Find<CameraAnimationManager>();
        Assert.True(intro._animationCameras[0].activeSelf && intro.text[0].activeSelf && intro.Close.activeSelf);
        Assert.False(intro.a.activeSelf || intro.AccelBrake.activeSelf);
        // By 2.2 seconds the first shot has handed over to the second camera and its caption.
        Engine.Run(2.2f);
        Assert.True(intro._animationCameras[1].activeSelf && intro.text[1].activeSelf);
        Assert.False(intro._animationCameras[0].activeSelf || intro.text[0].activeSelf);
        // By 5.2 seconds the third shot is running.
        Engine.Run(3f);
        Assert.True(intro._animationCameras[2].activeSelf && intro.text[2].activeSelf);
        // At 8.1 seconds the intro is over and its cameras and skip button are hidden. With
        // control mode 2, the accelerate and brake controls, their flicker hint and the timer
        // appear, but Constant.time stays false until the objective is dismissed.
        Engine.Run(2.9f);
        Assert.False(intro._animationCameras[2].activeSelf || intro.Close.activeSelf);
        Assert.True(intro.a.activeSelf && intro.b.activeSelf && intro.AccelBrake.activeSelf && intro.Flicker.activeSelf);
        Assert.True(intro.Timer.activeSelf);
        Assert.False(Constant.time);
        // One more second passes the nine-second mark where the objective opens. Cancelling it
        // starts the clock and, within 0.2 seconds, hides the flicker hint.
        Engine.Run(1f);
        ui.ObjectiveCancel();
        Engine.Run(0.2f);
        Assert.False(intro.Flicker.activeSelf);
        Assert.True(Constant.time);
    }

    /// <summary>
    /// Close at 2.5 seconds jumps straight to the end state of the intro and opens level 4's
    /// objective with the game paused. After resuming, 8 more seconds bring no camera back, so the
    /// skipped sequence does not continue.
    /// </summary>
    [Fact]
    public void SkipJumpsToTheEndOfTheIntroAndOpensTheObjective()
    {
        Constant.ControlModeDecider = 2;
        GamePlayUIController ui = Level(4);
        Engine.Run(2.5f);
        CameraAnimationManager intro = Find<CameraAnimationManager>();
        Find<GameController>().Close();
        Assert.DoesNotContain(intro._animationCameras, c => c.activeSelf);
        Assert.False(intro.Close.activeSelf || intro.b.activeSelf);
        Assert.True(intro.AccelBrake.activeSelf && intro.Timer.activeSelf && intro.Mode.activeSelf);
        Assert.True(ui.Objectives[4].activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Time.timeScale = 1f;
        Engine.Run(8f);
        Assert.DoesNotContain(intro._animationCameras, c => c.activeSelf);
    }

    /// <summary>
    /// The objective must still be hidden at 8.9 seconds and shown at 9.1, so it opens near the
    /// nine-second mark. While it is open, timeScale is 0 and the audio listener is paused;
    /// cancelling restores both and leaves the music playing.
    /// </summary>
    [Fact]
    public void ObjectivePausesNineSecondsInAndCancelResumes()
    {
        GamePlayUIController ui = Level(3);
        Engine.Run(8.9f);
        Assert.False(ui.Objectives[3].activeSelf);
        Engine.Run(0.2f);
        Assert.True(ui.Objectives[3].activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        ui.ObjectiveCancel();
        Assert.False(ui.Objectives[3].activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(AudioManager.instance.bgMusic.isPlaying);
    }

    /// <summary>
    /// Level 10 must never open an objective, even when ObjectiveFunction is called directly past
    /// the nine-second mark, and it must not pause time or sound.
    /// </summary>
    [Fact]
    public void LevelTenHasNoObjectiveAndKeepsItsSound()
    {
        GamePlayUIController ui = Level(10);
        Engine.Run(9.5f);
        ui.ObjectiveFunction();
        Assert.DoesNotContain(ui.Objectives, o => o.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(AudioManager.instance.bgMusic.isPlaying);
    }

    /// <summary>
    /// Expected battery after one second is 1 - 50 * 0.0003 = 0.985, and the 120-second clock reads
    /// "01:59". The colour checks pin white near the start, yellow at 20.5 seconds (shown as
    /// "00:20") and red at 5; the thresholds in between are not pinned. Running out from 0.01
    /// seconds opens the fail panel, and the fail analytics message is counted once, even 0.6
    /// seconds later.
    /// </summary>
    [Fact]
    public void BatteryDrainsAndTheTimerCountsDownUntilTheLevelFails()
    {
        GamePlayUIController ui = Playing(4);
        Engine.Run(1f);
        Assert.Equal(1f - 50 * 0.0003f, ui.healthh.fillAmount, 4);
        Assert.Equal("01:59", ui.TimerText.text);
        Assert.Equal(Color.white, ui.TimerText.color);
        ui.TimeLeft = 20.5f;
        Engine.Run(Engine.Step);
        Assert.Equal("00:20", ui.TimerText.text);
        Assert.Equal(Color.yellow, ui.TimerText.color);
        ui.TimeLeft = 5f;
        Engine.Run(Engine.Step);
        Assert.Equal(Color.red, ui.TimerText.color);
        Assert.False(Find<GameController>().FailPanel.activeSelf);
        ui.TimeLeft = 0.01f;
        Engine.Run(Engine.Step);
        Assert.True(Find<GameController>().FailPanel.activeSelf);
        Engine.Run(0.6f);
        Assert.Equal(1, Count("GameAnalytics: Level Fail"));
    }

    /// <summary>
    /// Below level four the timer text stays empty. A nearly empty battery of 0.0001 fails the
    /// level within one step and leaves failOnetime false. After Revive, a second empty battery
    /// must fail again, so the fail message count reaches 2.
    /// </summary>
    [Fact]
    public void EmptyBatteryFailsOnceAndNoCountdownBelowLevelFour()
    {
        GamePlayUIController ui = Playing(3);
        Engine.Run(1f);
        Assert.Equal("", ui.TimerText.text);
        ui.healthh.fillAmount = 0.0001f;
        Engine.Run(Engine.Step);
        Assert.True(Find<GameController>().FailPanel.activeSelf);
        Assert.False(ui.failOnetime);
        Assert.Equal(1, Count("GameAnalytics: Level Fail"));
        Engine.Run(0.6f);
        ui.Revive();
        ui.healthh.fillAmount = 0.0001f;
        Engine.Run(Engine.Step);
        Assert.Equal(2, Count("GameAnalytics: Level Fail"));
    }

    /// <summary>
    /// Each pair is a fill value and whether the low-battery popup should show after one step. The
    /// popup appears at 0.25, stays up while the fill rises to 0.28, is gone by 0.31 and does not
    /// return at 0.28 on the way back down. It returns at 0.21 and hides again at 0.19, so the
    /// expected state depends on the earlier steps as well as on the current fill.
    /// </summary>
    [Fact]
    public void LowBatteryPopupShowsOnlyWithinItsBand()
    {
        GamePlayUIController ui = Playing(1);
        (float fill, bool shown)[] steps = { (0.26f, false), (0.25f, true), (0.28f, true), (0.31f, false), (0.28f, false), (0.21f, true), (0.19f, false) };
        foreach (var (fill, shown) in steps)
        {
            ui.healthh.fillAmount = fill;
            Engine.Run(Engine.Step);
            Assert.Equal(shown, ui.LowCharging.activeSelf);
        }
    }

    /// <summary>
    /// On level 1, one Charging call from 0.5 adds 0.004 to the battery and 0.02 to the refuel bar.
    /// From 0.998 the charge is capped at 1, and the full popup replaces the charging popup and
    /// particles. Constant.time and Constant.Charging turn false, and the battery then stays at 1
    /// for a second, so a full battery stops the drain.
    /// </summary>
    [Fact]
    public void ChargingFillsTheBatteryAndAFullOneStopsTheDrain()
    {
        GamePlayUIController ui = Playing(1);
        Engine.Run(1.1f);
        ui.healthh.fillAmount = 0.5f;
        ui.Charging();
        Assert.Equal(0.504f, ui.healthh.fillAmount, 4);
        Assert.Equal(0.02f, ui.Refueling.fillAmount, 4);
        Assert.True(ui.RefuelingPopup.activeSelf && ui.Recharging_Particles[0].activeSelf);
        ui.healthh.fillAmount = 0.998f;
        ui.Charging();
        Assert.Equal(1f, ui.healthh.fillAmount);
        Assert.True(ui.ChargingFullPopup.activeSelf);
        Assert.False(ui.RefuelingPopup.activeSelf || ui.Recharging_Particles[0].activeSelf || Constant.time || Constant.Charging);
        Engine.Run(1f);
        Assert.Equal(1f, ui.healthh.fillAmount);
    }

    /// <summary>
    /// On level 3 each Charging call adds 0.08 to the refuel bar. Twelve calls give 0.96, and the
    /// thirteenth, which would pass 1, resets the bar to 0 instead.
    /// </summary>
    [Fact]
    public void RefuelBarWrapsFasterOnLevelThree()
    {
        GamePlayUIController ui = Playing(3);
        for (int i = 0; i < 12; i++)
            ui.Charging();
        Assert.Equal(0.96f, ui.Refueling.fillAmount, 4);
        ui.Charging();
        Assert.Equal(0f, ui.Refueling.fillAmount);
    }

    /// <summary>
    /// After entering the garage trigger, the repair panel opens between 1.9 and 2.1 seconds later.
    /// It comes with the particles for bike index 2, the clock stopped, the walk animation on and
    /// the mechanic 0.3 units from the origin. Six more seconds fill the battery to 1 and hide the
    /// garage pieces behind the screen fader. The fader closes 2.25 seconds later and the clock
    /// restarts.
    /// </summary>
    [Fact]
    public void GarageRepairsTheBatteryOnceAfterItsTimers()
    {
        Constant.bikeIndex = 2;
        GamePlayUIController ui = Playing(4);
        RepairPoint garage = Find<RepairPoint>();
        Transform mechanic = Find<AnimationController>().transform;
        ui.healthh.fillAmount = 0.5f;
        Trigger<RepairPoint>("OnTriggerEnter");
        Engine.Run(1.9f);
        Assert.False(garage.Panel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(garage.Panel.activeSelf && garage.Garage_Particles[2].activeSelf);
        Assert.False(Constant.time);
        Assert.True(Find<Animator>().GetBool("Walk"));
        Assert.Equal(0.3f, mechanic.position.magnitude, 3);
        Engine.Run(6f);
        Assert.Equal(1f, ui.healthh.fillAmount);
        Assert.False(garage.Garage_Particles[2].activeSelf || garage.Man.activeSelf || garage.Repair_Point.activeSelf || garage.ikwari);
        Assert.True(garage.Screen_Fader.activeSelf);
        Engine.Run(2.25f);
        Assert.False(garage.Screen_Fader.activeSelf || garage.Panel.activeSelf);
        Assert.True(Constant.time);

        // A second visit after the repair must do nothing: no particles after 8.5 seconds, and the
        // battery keeps draining below 0.5.
        ui.healthh.fillAmount = 0.5f;
        Trigger<RepairPoint>("OnTriggerEnter");
        Engine.Run(8.5f);
        Assert.False(garage.Garage_Particles[2].activeSelf);
        Assert.True(ui.healthh.fillAmount < 0.5f);
    }

    /// <summary>
    /// Leaving one second after entering, before the panel would open, means the panel never
    /// appears and ikwari stays true.
    /// </summary>
    [Fact]
    public void LeavingTheGarageEarlyCancelsTheRepair()
    {
        Playing(4);
        RepairPoint garage = Find<RepairPoint>();
        Trigger<RepairPoint>("OnTriggerEnter");
        Engine.Run(1f);
        Trigger<RepairPoint>("OnTriggerExit");
        Engine.Run(10f);
        Assert.False(garage.Panel.activeSelf);
        Assert.True(garage.ikwari);
    }

    /// <summary>
    /// The first contact plays the crash sound and clears Constant.SuccessandFail. A second contact
    /// one second later, with the sound stopped, must not replay it. The fail panel is expected
    /// between 1 and 1.52 seconds after the first contact, and once time has run again for a
    /// second, a new contact plays the sound again.
    /// </summary>
    [Fact]
    public void CollisionFailsTheLevelLaterAndLimitsTheCrashSound()
    {
        Playing(1);
        AudioSource crash = AudioManager.instance.collisionSound;
        Trigger<CollisionDetector>("OnTriggerEnter");
        Assert.True(crash.isPlaying);
        Assert.False(Constant.SuccessandFail);
        crash.Stop();
        Engine.Run(1f);
        Trigger<CollisionDetector>("OnTriggerEnter");
        Assert.False(crash.isPlaying);
        Assert.False(Find<GameController>().FailPanel.activeSelf);
        Engine.Run(0.52f);
        Assert.True(Find<GameController>().FailPanel.activeSelf);
        Time.timeScale = 1f;
        Engine.Run(1f);
        Trigger<CollisionDetector>("OnTriggerEnter");
        Assert.True(crash.isPlaying);
    }

    /// <summary>
    /// On level 10 a collision must not open the fail panel, even two seconds later.
    /// </summary>
    [Fact]
    public void CollisionOnLevelTenNeverFails()
    {
        Level(10);
        Trigger<CollisionDetector>("OnTriggerEnter");
        Engine.Run(2f);
        Assert.False(Find<GameController>().FailPanel.activeSelf);
    }

    /// <summary>
    /// With 5 as the stored "LevelController", finishing level 4 at full health pays 150 coins
    /// (1000 to 1150) and records 3 stars. It shows the third star and the success panel, silences
    /// the steering and bike sounds, raises "LevelController" to 6 and counts one interstitial.
    /// Time is still running at 0.4 seconds and frozen by 0.6, with one completion analytics
    /// message.
    /// </summary>
    [Fact]
    public void SuccessAwardsCoinsAndStarsUnlocksTheNextLevelAndPauses()
    {
        PlayerPrefs.SetInt("LevelController", 5);
        Coins = 1000;
        Playing(4);
        GameController game = Find<GameController>();
        game.LevelSuccessFunc();
        Assert.Equal(1150, Coins);
        Assert.Equal(3, Constant.getStars(4));
        Assert.Equal("150", game.scoreCoins.text);
        Assert.True(game.star3.activeSelf && game.SuccessPanel.activeSelf);
        Assert.False(game.Steer.activeSelf || Find<BikeControl>().sounds.activeSelf);
        Assert.True(AudioManager.instance.levelSuccessSound.isPlaying);
        Assert.Equal(6, PlayerPrefs.GetInt("LevelController"));
        Assert.Equal(1, Count("ConsoliAds: ShowInterstitial(1)"));
        Engine.Run(0.4f);
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(0.2f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Count("GameAnalytics: Level Complete"));
    }

    /// <summary>
    /// Each row gives battery health, expected coins and stars: 0.2 and 0.34 both earn 50 coins and
    /// one star, 0.5 earns 100 and two, and full health earns 150 and three.
    /// </summary>
    [Theory]
    [InlineData(0.2f, 50, 1)]
    [InlineData(0.34f, 50, 1)]
    [InlineData(0.5f, 100, 2)]
    [InlineData(1f, 150, 3)]
    public void SuccessPaysByHealth(float health, int coins, int stars)
    {
        Playing(2);
        Constant.health = health;
        Coins = 0;
        Find<GameController>().LevelSuccessFunc();
        Assert.Equal(coins, Coins);
        Assert.Equal(stars, Constant.getStars(2));
    }

    /// <summary>
    /// A stored "LevelController" of 7 is above what finishing level 4 would unlock, so it stays 7.
    /// A success at health 0.2 replaces level 4's stored 2 stars with 1, while Constant.SetStars(3,
    /// 1) must leave level 3 at 3, so only a stored three is kept against a lower value.
    /// </summary>
    [Fact]
    public void ReplayingALowerLevelUnlocksNothingAndStarsKeepAThree()
    {
        PlayerPrefs.SetInt("LevelController", 7);
        Playing(4);
        Constant.SetStars(3, 3);
        Constant.SetStars(4, 2);
        Constant.health = 0.2f;
        Find<GameController>().LevelSuccessFunc();
        Assert.Equal(7, PlayerPrefs.GetInt("LevelController"));
        Assert.Equal(1, Constant.getStars(4));
        Constant.SetStars(3, 1);
        Assert.Equal(3, Constant.getStars(3));
    }

    /// <summary>
    /// With Constant.SuccessandFail cleared, success pays nothing and shows no panel, yet the game
    /// still pauses within 0.6 seconds.
    /// </summary>
    [Fact]
    public void SuccessWithoutTheFlagOnlyHidesSteeringAndPauses()
    {
        Coins = 0;
        Playing(2);
        Constant.SuccessandFail = false;
        GameController game = Find<GameController>();
        game.LevelSuccessFunc();
        Assert.Equal(0, Coins);
        Assert.False(game.SuccessPanel.activeSelf);
        Engine.Run(0.6f);
        Assert.Equal(0f, Time.timeScale);
    }

    /// <summary>
    /// LevelSuccessFunc1 shows the level-10 replay button in place of the next and replay buttons,
    /// and game.a holds the stars: 3 on the first call, then 2 once health is set to 0.8.
    /// </summary>
    [Fact]
    public void LevelTenSuccessShowsItsReplayButton()
    {
        GamePlayUIController ui = Level(10);
        GameController game = Find<GameController>();
        game.LevelSuccessFunc1();
        Assert.True(game.ReplayLevel10.activeSelf && game.SuccessPanel.activeSelf && game.star3.activeSelf);
        Assert.False(game.NextButton.activeSelf || game.Replay.activeSelf);
        Assert.Equal(3, game.a);
        Constant.health = 0.8f;
        game.LevelSuccessFunc1();
        Assert.Equal(2, game.a);
    }

    /// <summary>
    /// Failing shows the panel, plays the fail sound, stops music and bike sounds, and counts one
    /// interstitial and one fail message, then pauses within 0.6 seconds. Revive counts one
    /// rewarded video and, from a battery of 0.1, restores the battery to 1, the clock to 120
    /// seconds and time to normal speed. ReviveCancel closes its panel.
    /// </summary>
    [Fact]
    public void FailShowsThePanelAndReviveRestoresBatteryAndTime()
    {
        GamePlayUIController ui = Playing(5);
        GameController game = Find<GameController>();
        game.LeveFailFunc();
        Assert.True(game.FailPanel.activeSelf);
        Assert.True(AudioManager.instance.levelFailSound.isPlaying);
        Assert.False(AudioManager.instance.bgMusic.isPlaying || Find<BikeControl>().sounds.activeSelf);
        Assert.Equal(1, Count("ConsoliAds: ShowInterstitial(1)"));
        Assert.Equal(1, Count("GameAnalytics: Level Fail"));
        Engine.Run(0.6f);
        Assert.Equal(0f, Time.timeScale);

        ui.healthh.fillAmount = 0.1f;
        ui.Revive();
        Assert.Equal(1, Count("ConsoliAds: ShowRewardedVideo(2)"));
        Assert.False(game.FailPanel.activeSelf);
        Assert.Equal(1f, ui.healthh.fillAmount);
        Assert.Equal(120f, ui.TimeLeft);
        Assert.Equal(1f, Time.timeScale);
        ui.RevivePanel.SetActive(true);
        ui.ReviveCancel();
        Assert.False(ui.RevivePanel.activeSelf);
    }

    /// <summary>
    /// With "RemoveAds" set to 1, none of fail, success, next level, restart or home may count an
    /// interstitial.
    /// </summary>
    [Fact]
    public void InterstitialsStopOnceAdsAreRemoved()
    {
        PlayerPrefs.SetInt("RemoveAds", 1);
        GamePlayUIController ui = Playing(2);
        Find<GameController>().LeveFailFunc();
        Find<GameController>().LevelSuccessFunc();
        ui.NextLevel();
        ui.Restart();
        ui.Home();
        Assert.Equal(0, Count("ConsoliAds: ShowInterstitial(1)"));
    }

    /// <summary>
    /// Each row gives a buy method, its price, and the battery and seconds it sets: 100 gives 0.4
    /// and 30, 200 gives 0.75 and 60, and 300 gives 1 and 90. Starting from price + 50 coins must
    /// leave exactly 50, and the store closes and time resumes from a paused 0.
    /// </summary>
    [Theory]
    [InlineData(nameof(GamePlayUIController.Sec30), 100, 0.4f, 30f)]
    [InlineData(nameof(GamePlayUIController.Sec60), 200, 0.75f, 60f)]
    [InlineData(nameof(GamePlayUIController.Sec90), 300, 1f, 90f)]
    public void BuyingTimeTakesItsPrice(string buy, int price, float battery, float seconds)
    {
        GamePlayUIController ui = Playing(4);
        ui.Store.SetActive(true);
        Time.timeScale = 0f;
        Coins = price + 50;
        // Reflection calls the buy method named by the row, with no arguments.
        typeof(GamePlayUIController).GetMethod(buy).Invoke(ui, null);
        Assert.Equal(50, Coins);
        Assert.Equal(battery, ui.healthh.fillAmount);
        Assert.Equal(seconds, ui.TimeLeft);
        Assert.False(ui.Store.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// At 150 coins the player is short of Sec60's price of 200, so nothing is paid, the error
    /// popup opens, and the bike sounds and music stop. TimePopupCross1 closes the error, full and
    /// store popups and resumes time. TimePopupCross closes the store and sets Constant.time back
    /// to true.
    /// </summary>
    [Fact]
    public void BuyingTimeShortOfCoinsShowsTheErrorAndCrossesResume()
    {
        GamePlayUIController ui = Playing(4);
        Coins = 150;
        ui.Sec60();
        Assert.Equal(150, Coins);
        Assert.True(ui.ErrorPopup.activeSelf);
        Assert.False(Find<BikeControl>().sounds.activeSelf || AudioManager.instance.bgMusic.isPlaying);
        Time.timeScale = 0f;
        ui.TimePopupCross1();
        Assert.False(ui.ErrorPopup.activeSelf || ui.ChargingFullPopup.activeSelf || ui.Store.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        ui.Store.SetActive(true);
        Constant.time = false;
        ui.TimePopupCross();
        Assert.False(ui.Store.activeSelf);
        Assert.True(Constant.time);
    }

    /// <summary>
    /// While the game is paused for a second, neither the battery nor the clock may move. Settings
    /// opens the modes panel in place of the pause panel, and ControllModes and back1 toggle the
    /// control settings. GamePlayModes and back2 swap to the day/night panel and back, and back
    /// closes the modes panel. After Resume the battery drains again within a second.
    /// </summary>
    [Fact]
    public void PauseFreezesTheLevelAndTheMenuPanelsOpenAndClose()
    {
        GamePlayUIController ui = Playing(4);
        ui.Pause();
        float battery = ui.healthh.fillAmount;
        float seconds = ui.TimeLeft;
        Engine.Run(1f);
        Assert.True(ui.PausePanel.activeSelf && AudioListener.pause);
        Assert.Equal(battery, ui.healthh.fillAmount);
        Assert.Equal(seconds, ui.TimeLeft);

        ui.Settings();
        Assert.True(ui.Modes2Panel.activeSelf);
        Assert.False(ui.PausePanel.activeSelf);
        ui.ControllModes();
        Assert.True(ui.SettingImage.activeSelf);
        ui.back1();
        Assert.False(ui.SettingImage.activeSelf);
        ui.GamePlayModes();
        Assert.True(ui.DayNightPanel.activeSelf);
        ui.back2();
        Assert.True(ui.Modes2Panel.activeSelf);
        Assert.False(ui.DayNightPanel.activeSelf);
        ui.back();
        Assert.False(ui.Modes2Panel.activeSelf);

        ui.Pause();
        ui.Resume();
        Assert.False(ui.PausePanel.activeSelf || AudioListener.pause);
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(1f);
        Assert.True(ui.healthh.fillAmount < battery);
    }

    /// <summary>
    /// Restarting from the pause menu shows the loading screen, reloads level 4 with a new
    /// controller within 0.04 seconds and counts no interstitial, while Restart outside the pause
    /// menu counts one. Home then loads the MainMenu scene within a step.
    /// </summary>
    [Fact]
    public void RestartReloadsTheLevelAndHomeLoadsTheMenu()
    {
        GamePlayUIController ui = Playing(4);
        ui.Pause();
        ui.PauseRestart();
        Assert.True(ui.Loading.activeSelf);
        Engine.Run(0.04f);
        Assert.NotSame(ui, Find<GamePlayUIController>());
        Assert.True(Find<LevelsManager>().level[4].activeSelf);
        Assert.Equal(0, Count("ConsoliAds: ShowInterstitial(1)"));

        ui = Find<GamePlayUIController>();
        ui.Restart();
        Engine.Run(Engine.Step);
        Assert.NotSame(ui, Find<GamePlayUIController>());
        Assert.Equal(1, Count("ConsoliAds: ShowInterstitial(1)"));

        Find<GamePlayUIController>().Home();
        Engine.Run(Engine.Step);
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    /// <summary>
    /// Each mode must set only its own Constant flag, tick and brake buttons. Steering gives
    /// ControlModeDecider 1 with the original brake, and Accel gives 2 with the separate brake.
    /// Simple gives 0 with the original brake and the left and right buttons.
    /// </summary>
    [Fact]
    public void EachControlModeSetsExactlyItsFlagsTickAndBrake()
    {
        GamePlayUIController ui = Playing(1);
        ui.Steering();
        Assert.True(Constant.Steer && ui.Steer_tick.activeSelf && ui.OrignalBrake.activeSelf);
        Assert.False(Constant.Simple || Constant.Accel || ui.Brake.activeSelf || ui.LeftButton.activeSelf);
        Assert.Equal(1, Constant.ControlModeDecider);
        ui.Accel();
        Assert.True(Constant.Accel && ui.Acc_tick.activeSelf && ui.Brake.activeSelf);
        Assert.False(Constant.Simple || Constant.Steer || ui.OrignalBrake.activeSelf || ui.Steer_tick.activeSelf);
        Assert.Equal(2, Constant.ControlModeDecider);
        ui.Simple();
        Assert.True(Constant.Simple && ui.Simple_tick.activeSelf && ui.OrignalBrake.activeSelf && ui.LeftButton.activeSelf && ui.RightButton.activeSelf);
        Assert.False(Constant.Steer || Constant.Accel || ui.Brake.activeSelf || ui.Acc_tick.activeSelf);
        Assert.Equal(0, Constant.ControlModeDecider);
    }

    /// <summary>
    /// Opening the mode panel stops the clock. Night uses skybox[1] and a dim HSV ambient, while
    /// day uses skybox[0] with white ambient and clears ModeDecider. Rain sets ModeDecider but
    /// keeps the day skybox, and the next level then starts with skybox[1].
    /// </summary>
    [Fact]
    public void SkyModesSetSkyboxAndLightAndAreKeptForTheNextLevel()
    {
        GamePlayUIController ui = Playing(1);
        ui.ModeButtonClicked();
        Assert.True(ui.DayNightPanel.activeSelf);
        Assert.False(Constant.time);
        ui.NightMode();
        Assert.Same(ui.skybox[1], RenderSettings.skybox);
        Assert.Equal(Color.HSVToRGB(0.12f, 0.12f, 0.23f), RenderSettings.ambientLight);
        Assert.False(ui.DayNightPanel.activeSelf);
        ui.DayMode();
        Assert.Same(ui.skybox[0], RenderSettings.skybox);
        Assert.Equal(Color.white, RenderSettings.ambientLight);
        Assert.False(Constant.ModeDecider);
        ui.RainMode();
        Assert.True(Constant.ModeDecider);
        Assert.Same(ui.skybox[0], RenderSettings.skybox);
        ui = Level(2);
        Assert.Same(ui.skybox[1], RenderSettings.skybox);
    }

    /// <summary>
    /// From level 3, NextLevel sets levelControllerVar to 4, counts an interstitial and loads level
    /// 4 within 0.04 seconds. From level 9 it sets 10, but the same controller is still there after
    /// a step, so no new level is loaded.
    /// </summary>
    [Fact]
    public void NextLevelLoadsTheFollowingLevelUpToNine()
    {
        GamePlayUIController ui = Playing(3);
        ui.NextLevel();
        Assert.Equal(4, Constant.levelControllerVar);
        Assert.Equal(1, Count("ConsoliAds: ShowInterstitial(1)"));
        Engine.Run(0.04f);
        Assert.True(Find<LevelsManager>().level[4].activeSelf);
        Assert.False(Find<LevelsManager>().level[3].activeSelf);

        ui = Playing(9);
        ui.NextLevel();
        Engine.Run(Engine.Step);
        Assert.Equal(10, Constant.levelControllerVar);
        Assert.Same(ui, Find<GamePlayUIController>());
    }

    /// <summary>
    /// A fresh level has "English" stored as the language. Switching to Spanish stores the choice
    /// and rewrites the labels, and switching back restores English. The reflection loop then
    /// requires every public Text field whose name starts with an underscore, except _Loading, to
    /// have non-empty text, so a label left without an English string fails here.
    /// </summary>
    [Fact]
    public void LanguageChangesEveryLabelAndIsStored()
    {
        GamePlayUIController ui = Playing(1);
        Assert.Equal("English", PlayerPrefs.GetString("Language"));
        ui.Change_Language("Spanish");
        Assert.Equal("Spanish", PlayerPrefs.GetString("Language"));
        Assert.Equal("EN PAUSA", ui._Paused.text);
        Assert.Equal("Reiniciar", ui._Last_level_Restart.text);
        Assert.Equal("Repara la moto en el taller y apárcala en 100 s sin atropellar a nadie", ui._Objective10.text);
        ui.Change_Language("English");
        Assert.Equal("PAUSED", ui._Paused.text);
        Assert.Equal("First Charge The Bike, Then Park It", ui._Objective2.text);
        foreach (var field in typeof(GamePlayUIController).GetFields())
            if (field.FieldType == typeof(UnityEngine.UI.Text) && field.Name.StartsWith("_") && field.Name != "_Loading")
                Assert.False(string.IsNullOrEmpty(((UnityEngine.UI.Text)field.GetValue(ui)).text), field.Name);
    }
}
