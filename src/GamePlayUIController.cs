/*
 * Drives the in-game HUD and menus of a bike level. At Start it applies the saved language,
 * lighting mode and control mode, then picks a time limit and objective timing from
 * Constant.levelControllerVar. Each FixedUpdate drains the battery bar, toggles the low-charge
 * popup, ticks the countdown for later levels, and reports one level fail through GameController
 * when the battery or the time runs out. Button handlers pause and resume play by setting
 * Time.timeScale together with the shared Constant.time flag, buy extra time with coins kept in
 * PlayerPrefs, reload or leave the scene, and switch control and lighting modes. While the
 * component is enabled, a rewarded-video completion event revives the player by refilling the
 * battery and the clock.
 */
using GameAnalyticsSDK;
using Lean.Localization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GamePlayUIController : MonoBehaviour
{
    public GameObject RevivePanel;
    public GameObject PausePanel;
    public GameObject Low_Battery;
    /// <summary>
    /// Battery bar. Its fillAmount, from 0 (empty) to 1 (full), is the battery level itself:
    /// FixedUpdate drains it, Charging fills it, and the time purchases and the revive reset it.
    /// </summary>
    public Image healthh;
    /// <summary>
    /// Refuel progress bar that Charging advances and wraps back to 0 each time it fills.
    /// </summary>
    public Image Refueling;
    public BikeSounds bikeSounds;
    public GameObject SteeringImage;
    public GameObject LeftButton, RightButton;
    public GameObject OrignalBrake, Brake;
    public GameObject SettingImage;
    public GameObject DayNightPanel;
    public Material[] skybox;
    public GameObject Modes2Panel;
    public GameObject Simple_tick, Acc_tick, Steer_tick;
    public Text TimerText;
    public int counter;
    public Text totalcoins;

    public float health = 1;

    /// <summary>
    /// Seconds left on the level clock. Start replaces the inspector value with
    /// Constant.timeIncrease, and the store and revive handlers overwrite it later.
    /// </summary>
    public float TimeLeft = 62f;

    public Text _Home, _Next, _Replay, _Resume, _Level_Success, _Level_Fail, _Control_Mode, _Collision, _Time, _Loading,
        _Back, _Level_Success_Restart, _Level_Success_Home,
        _Level_Fail_Restart,
        _Level_Fail_Home,
        _Skip, _Rewarded, _Total, _Sec,
        _Sec1,
        _Sec2,
        _Last_level_Restart,

    _1Objective, _2Objective, _3Objective, _4Objective, _5Objective, _6Objective, _7Objective, _8Objective, _9Objective, _10Objective,

            _Objective1, _Objective2, _Objective3, _Objective4, _Objective5, _Objective6, _Objective7, _Objective8, _Objective9, _Objective10, _Paused, _Revive;

    /// <summary>
    /// Set false by the store handlers once a time purchase or a dismissal happens; nothing in this
    /// class sets it back to true.
    /// </summary>
    public bool OneTime = true;

    /// <summary>
    /// Stays false after the first fail report, so the per-step checks in FixedUpdate do not call
    /// the fail handler again on every later step.
    /// </summary>
    public bool failOnetime;

    public GameObject Loading;
    /// <summary>
    /// Indexed directly by Constant.levelControllerVar in ObjectiveFunction and ObjectiveCancel, so
    /// it needs an entry for each level index from 0 to 9.
    /// </summary>
    public GameObject[] Objectives;//objectives panel
    /// <summary>
    /// Indexed by Constant.bikeIndex in Charging, so it needs one entry per selectable bike.
    /// </summary>
    public GameObject[] Recharging_Particles;//charging particles
    public GameObject LevelFailPanel;
    public GameObject Store;
    public GameObject ErrorPopup;
    public GameObject timerHide, Healthhhhh;
    public GameObject ChargingFullPopup;
    public GameObject RefuelingPopup;//refueling popup
    public GameObject LowCharging;//low charging popup

    public GamePlayUIController instance;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Runs nine seconds of scaled time after Start for levels 0 to 9 and freezes the game behind
    /// that level's objective panel until ObjectiveCancel closes it. Constant.time is cleared first
    /// so FixedUpdate stops draining the battery and the clock while the panel is up.
    /// </summary>
    public void ObjectiveFunction()
    {
        Constant.time = false;

        // Only level index 10 keeps audio running here, and only when Constant.MuteManager is
        // true; every other level silences all sounds while the objective is shown.
        if (Constant.levelControllerVar == 10)
        {
            if (Constant.MuteManager)
            {
                AudioManager.instance.PlayBgSound();
                AudioManager.instance.PlayAllSounds();
            }
            else
            {
                AudioManager.instance.StopAllSounds();
            }
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        // Drops any still-pending scheduled call of this method, so a second Invoke cannot reopen
        // a panel.
        CancelInvoke("ObjectiveFunction");

        // Level 10 has no objective panel and Start never schedules it, so the pause and the panel
        // lookup are limited to indices 0 to 9.
        if (Constant.levelControllerVar <= 9)
        {
            Time.timeScale = 0;
            Objectives[Constant.levelControllerVar].SetActive(true);
        }
    }

    /// <summary>
    /// Closes the objective panel that ObjectiveFunction opened and restores normal play. Setting
    /// Constant.time true restarts the battery drain and the countdown, and timeScale 1 lets
    /// physics and FixedUpdate run again.
    /// </summary>
    public void ObjectiveCancel()
    {
        Constant.time = true;
        Time.timeScale = 1;

        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayBgSound();
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }

        for (int i = 0; i < Objectives.Length; i++)
        {
            Objectives[Constant.levelControllerVar].SetActive(false);
        }
    }


    /// <summary>
    /// Resets the shared Constant state before anything else here reads it, then sets up language,
    /// lighting, controls and the per-level timing.
    /// </summary>
    void Start()
    {
        Application.targetFrameRate = 300;

        failOnetime = true;

        // Called first so that the assignments after it, such as time1 below, are the values in
        // effect for this run.
        Constant.resetConstant();

        Constant.time1 = true;

        // On first launch the default language is only stored. Change_Language, and the refresh of
        // the texts, runs only when a language was saved earlier.
        if (!PlayerPrefs.HasKey("Language"))
        {
           PlayerPrefs.SetString("Language", "English");
        }
        else
        {
            Change_Language(PlayerPrefs.GetString("Language"));
        }

        BikeControl.sound = false;

        // A night mode chosen earlier (ModeDecider true, as NightMode and RainMode set it) is
        // reapplied here with the same skybox and ambient color that NightMode uses.
        if (Constant.ModeDecider == true)
        {
            RenderSettings.skybox = skybox[1];
            RenderSettings.ambientLight = Color.HSVToRGB(0.12f, 0.12f, 0.23f);
        }
        // ControlModeDecider values 0, 1 and 2 select Simple, Steering and Accel. Each of those
        // methods also schedules wait for one second later.
        if (Constant.ControlModeDecider == 0)
        {
            Debug.Log("Start     Simple");
            Simple();
        }
        if (Constant.ControlModeDecider == 1)
        {
            Debug.Log("Start     Steering");
            Steering();
        }
        if (Constant.ControlModeDecider == 2)
        {
            Debug.Log("Start     Accel");
            Accel();
        }
        // Play always starts unpaused, whatever timeScale the previous scene left behind.
        Time.timeScale = 1;


        // Per-level setup. Indices 0 to 9 open their objective panel after 9 seconds of scaled
        // time and set a time limit in Constant.timeIncrease, for example 150 seconds for index 6.
        // timerHide is turned off for indices 0, 2 and 3 and on for 4 to 9; index 1 leaves it as
        // the scene has it.
        if (Constant.levelControllerVar == 0)
        {
            Invoke("ObjectiveFunction", 9);
            timerHide.SetActive(false);
            Constant.timeIncrease = 43;
        }
        if (Constant.levelControllerVar == 1)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 80;
        }
        if (Constant.levelControllerVar == 2)
        {
            Invoke("ObjectiveFunction", 9);
            timerHide.SetActive(false);
            Constant.timeIncrease = 90;
        }
        if (Constant.levelControllerVar == 3)
        {
            timerHide.SetActive(false);
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 90;
        }
        if (Constant.levelControllerVar == 4)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 120;
            timerHide.SetActive(true);
        }
        if (Constant.levelControllerVar == 5)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 120;
            timerHide.SetActive(true);
        }
        if (Constant.levelControllerVar == 6)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 150;
            timerHide.SetActive(true);
        }
        if (Constant.levelControllerVar == 7)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 105;
            timerHide.SetActive(true);
        }
        if (Constant.levelControllerVar == 8)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 120;
            timerHide.SetActive(true);
        }
        if (Constant.levelControllerVar == 9)
        {
            Invoke("ObjectiveFunction", 9);
            Constant.timeIncrease = 100;
            timerHide.SetActive(true);
        }
        // Index 10 gets no objective, hides the battery and timer widgets, and clears time1, which
        // turns off all of FixedUpdate's battery and clock logic for the level.
        if (Constant.levelControllerVar == 10)
        {
            Healthhhhh.SetActive(false);
            timerHide.SetActive(false);
            Constant.time1 = false;
        }

        // Copies the chosen limit into the live clock; for example, index 7 starts at 105 seconds.
        // For an index outside 0 to 10 it takes whatever timeIncrease holds after resetConstant.
        TimeLeft = Constant.timeIncrease;

        BikeSelectionUI.bikeNumber = 0;

        Invoke("lis", 2f);

        // Reports a GamePlay design event to GameAnalytics once per scene start.
        GameAnalytics.NewDesignEvent("GamePlay");
    }


    /// <summary>
    /// Adds one charging tick. The battery gains 0.004, so an empty bar needs 250 calls to fill,
    /// and the refuel bar gains 0.08 on level index 3 or 0.02 on other levels.
    /// </summary>
    public void Charging()//charging function
    {
        healthh.fillAmount += 0.004f;
        Recharging_Particles[Constant.bikeIndex].SetActive(true);
        LowCharging.SetActive(false);
        RefuelingPopup.SetActive(true);
        if (Constant.levelControllerVar == 3)
        {
            Refueling.fillAmount += 0.08f;
        }
        else
        {
            Refueling.fillAmount += 0.02f;
        }
        // The refuel bar loops instead of stopping. At 0.02 per call it reaches 1 on the 50th call
        // and restarts from 0; at 0.08 it wraps on the 13th call, because Image.fillAmount is
        // clamped to 1.
        if (Refueling.fillAmount >= 1)
        {
            Refueling.fillAmount = 0;
        }
        // A full battery ends charging. Constant.time false holds the drain and the clock, the
        // Constant.Charging flag is turned off, and the refuel popup and this bike's particles
        // give way to the full-charge popup, which TimePopupCross1 closes.
        if (healthh.fillAmount >= 1)
        {
            Constant.time = false;
            Constant.Charging = false;
            RefuelingPopup.SetActive(false);
            ChargingFullPopup.SetActive(true);
            Recharging_Particles[Constant.bikeIndex].SetActive(false);
        }
    }


    /// <summary>
    /// Runs on the fixed physics step, so nothing here advances while Time.timeScale is 0; the
    /// pause, objective and menu handlers rely on that together with Constant.time.
    /// </summary>
    private void FixedUpdate()
    {
        // The coin label is refreshed from PlayerPrefs every step, so purchases made in Sec30,
        // Sec60 and Sec90 show up without extra code.
        totalcoins.text = PlayerPrefs.GetInt("CoinsController").ToString();

        if (Constant.time1)
        {
            if (Constant.time)
            {
                // The battery loses 0.0003 per fixed step, so a full bar empties in about 3334
                // steps.
                healthh.fillAmount -= 0.0003f;
                // The low-charge popup is shown only between 0.2 and 0.25. From 0.25 to 0.3 none
                // of the three checks fires, so the popup keeps its previous state. For example,
                // at 0.22 the second check shows it, and at 0.19 the third check hides it again.
                if (healthh.fillAmount > 0.3f)
                {
                    LowCharging.SetActive(false);
                }
                if (healthh.fillAmount <= 0.25f)
                {
                    LowCharging.SetActive(true);
                }

                if (healthh.fillAmount < 0.2f)
                {
                    LowCharging.SetActive(false);
                }

                // Only level indices 4 and up count down. Levels 0 to 3 still set
                // Constant.timeIncrease in Start, but that value is never ticked.
                if (Constant.levelControllerVar >= 4)
                {
                    // Time.deltaTime read inside FixedUpdate returns the fixed step length, so the
                    // clock falls by scaled seconds.
                    TimeLeft -= Time.deltaTime;

                    // Mirrors the clock into the shared Constant.timeLeft.
                    Constant.timeLeft = TimeLeft;

                    // Formats minutes:seconds from the truncated value. For example, 125.7
                    // truncates to 125, which gives 02 and 05 and the text 02:05.
                    TimerText.text = ((int)TimeLeft / 60).ToString("00") + ":" + ((int)TimeLeft % 60).ToString("00");
                    // Color bands are white above 30, yellow between 10 and 30, and red between 0
                    // and 10. At exactly 30 or exactly 10 none of the checks matches, so the
                    // previous color stays.
                    if (TimeLeft > 30)
                    {
                        TimerText.color = Color.white;
                    }
                    if (TimeLeft > 10 && TimeLeft < 30)
                    {
                        TimerText.color = Color.yellow;
                    }
                    if (TimeLeft > 0f && TimeLeft < 10)
                    {
                        TimerText.color = Color.red;
                    }
                    // The clock reaching zero is reported through the first GameController found
                    // in the scene.
                    if (TimeLeft <= 0f && failOnetime == true)
                    {
                        FindObjectOfType<GameController>().LeveFailFunc();
                        failOnetime = false;
                    }
                }
            }

            // Running out of battery or time reports a fail once, guarded by failOnetime, which
            // Start and a revive set back to true.
            if (healthh.fillAmount <= 0 && failOnetime == true)
            {
                FindObjectOfType<GameController>().LeveFailFunc();
                failOnetime = false;
            }
        }
    }

    /// <summary>
    /// Store option that trades 100 coins for 30 seconds on the clock and a battery at 0.40, then
    /// resumes play. Sec60 and Sec90 follow the same steps with 200 and 300 coins, 60 and 90
    /// seconds, and a battery at 0.75 and 1.
    /// </summary>
    public void Sec30()
    {
        // Audio is restored or silenced according to Constant.MuteManager before the coin check,
        // so this step runs whether or not the purchase succeeds.
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }

        // Coins are read from PlayerPrefs and deducted only after the check passes; for example,
        // 250 coins buys this option and leaves 150.
        if (PlayerPrefs.GetInt("CoinsController") >= 100)
        {
            AudioManager.instance.PlayBgSound();
            OneTime = false;
            Time.timeScale = 1;
            Constant.time = true;
            healthh.fillAmount = 0.40f;
            TimeLeft = 30;
            Store.SetActive(false);
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") - 100);
        }
        else
        {
            // Too few coins: the bike's sound object and the music stop and the error popup opens,
            // while timeScale and Constant.time are left unchanged.
            FindObjectOfType<BikeControl>().sounds.SetActive(false);
            AudioManager.instance.StopBgMusic();
            ErrorPopup.SetActive(true);
        }
    }
    public void Sec60()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }

        // With exactly 200 coins the purchase goes through and the balance drops to 0.
        if (PlayerPrefs.GetInt("CoinsController") >= 200)
        {
            Time.timeScale = 1;
            AudioManager.instance.PlayBgSound();
            Constant.time = true;
            OneTime = false;
            healthh.fillAmount = 0.75f;
            TimeLeft = 60;
            Store.SetActive(false);
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") - 200);
        }
        else
        {
            FindObjectOfType<BikeControl>().sounds.SetActive(false);
            AudioManager.instance.StopBgMusic();
            ErrorPopup.SetActive(true);
        }
    }
    public void Sec90()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }

        // This option refills the battery completely and sets the clock to 90 seconds, however
        // much time was left before.
        if (PlayerPrefs.GetInt("CoinsController") >= 300)
        {
            AudioManager.instance.PlayBgSound();
            OneTime = false;
            Time.timeScale = 1;
            Constant.time = true;
            healthh.fillAmount = 1f;
            TimeLeft = 90;
            Store.SetActive(false);
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") - 300);
        }
        else
        {
            FindObjectOfType<BikeControl>().sounds.SetActive(false);
            AudioManager.instance.StopBgMusic();
            ErrorPopup.SetActive(true);
        }
    }
    /// <summary>
    /// Closes the store without buying and resumes play; like a purchase, it also sets OneTime
    /// false.
    /// </summary>
    public void TimePopupCross()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayBgSound();
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        OneTime = false;
        Constant.time = true;
        Time.timeScale = 1;
        Store.SetActive(false);
    }
    /// <summary>
    /// Shared close action for the error popup, the full-charge popup and the store. It resumes
    /// play and hides all three, without touching OneTime.
    /// </summary>
    public void TimePopupCross1()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayBgSound();
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        Constant.time = true;
        Time.timeScale = 1;
        ErrorPopup.SetActive(false);
        ChargingFullPopup.SetActive(false);
        Store.SetActive(false);
    }

    /// <summary>
    /// Freezes play with timeScale 0 and Constant.time false, so neither physics nor the battery
    /// and the clock advance; Resume undoes both.
    /// </summary>
    public void Pause()
    {
        Low_Battery.SetActive(false);
        AudioManager.instance.StopAllSounds();
        SteeringImage.SetActive(false);
        Constant.time = false;
        PausePanel.SetActive(true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Asks the ad SDK to show rewarded video 2 and then to load another. The reward itself comes
    /// later, when the completion event calls RewardAfterVideo.
    /// </summary>
    public void Revive()
    {
        AudioManager.instance.PlayButtonSound();
        ConsoliAds.Instance.ShowRewardedVideo(2);
        ConsoliAds.Instance.LoadRewarded(2);
    }
    public void ReviveCancel()
    {
        RevivePanel.SetActive(false);
    }
    /// <summary>
    /// Revives the player after a completed rewarded video. The fail panel closes, the battery is
    /// full, the clock restarts at 120 seconds whatever the level's limit was, and failOnetime is
    /// re-armed so a later failure is reported again. Constant.time is not touched here.
    /// </summary>
    public void RewardAfterVideo()
    {
        LevelFailPanel.SetActive(false);
        Time.timeScale = 1;
        healthh.fillAmount = 1;
        TimeLeft = 120;
        failOnetime = true;
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
    }
    /// <summary>
    /// Subscribing on enable and unsubscribing on disable stops the static event from calling into
    /// this component after it is disabled or destroyed with the scene.
    /// </summary>
    private void OnEnable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent += RewardAfterVideo;
    }
    private void OnDisable()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= RewardAfterVideo;
    }
    /// <summary>
    /// Undoes Pause. The steering wheel image reappears only in steering mode (ControlModeDecider
    /// 1), and timeScale returns to 1 last.
    /// </summary>
    public void Resume()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        if (Constant.ControlModeDecider == 1)
        {
            SteeringImage.SetActive(true);
        }
        AudioManager.instance.PlayButtonSound();
        AudioManager.instance.PlayBgSound();
        Constant.time = true;
        PausePanel.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Reapplies the current control mode, then reloads the level scene from the pause menu.
    /// </summary>
    public void PauseRestart()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        if (Constant.ControlModeDecider == 0)
        {
            Debug.Log("PauseReStart     Simple");
            Simple();
        }
        if (Constant.ControlModeDecider == 1)
        {
            LeftButton.SetActive(false);
            RightButton.SetActive(false);
            Debug.Log("PauseReStart     Steer");
            Steering();
        }
        if (Constant.ControlModeDecider == 2)
        {
            LeftButton.SetActive(false);
            RightButton.SetActive(false);
            Debug.Log("PauseReStart     accel");
            Accel();
        }
        Constant.time = true;
        Time.timeScale = 1;
        // SceneManager.LoadScene completes on a later frame, so the loading panel and the sounds
        // after it still take effect in the current scene.
        SceneManager.LoadScene("SmallCity (Touch) 1");
        Loading.SetActive(true);
        AudioManager.instance.PlayButtonSound();
        AudioManager.instance.PlayBgSound();
    }
    /// <summary>
    /// Unlike PauseRestart, this path first shows an interstitial, unless the RemoveAds preference
    /// is nonzero.
    /// </summary>
    public void Restart()
    {
        AudioManager.instance.PlayButtonSound();
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        Constant.time = true;
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }
        SceneManager.LoadScene("SmallCity (Touch) 1");
        Loading.SetActive(true);
    }
    /// <summary>
    /// Scheduled one second after each control or lighting mode change, to switch the shared
    /// Constant.time flag back on.
    /// </summary>
    public void wait()
    {
        Constant.time = true;
    }

    /// <summary>
    /// Swaps the pause menu for the settings panel, which leads on to ControllModes and
    /// GamePlayModes.
    /// </summary>
    public void Settings()
    {
        PausePanel.SetActive(false);
        Modes2Panel.SetActive(true);
    }

    /// <summary>
    /// Opens the control mode choice with the game frozen; back1 closes it and resumes.
    /// </summary>
    public void ControllModes()
    {
        Time.timeScale = 0;
        PausePanel.SetActive(false);
        SettingImage.SetActive(true);
        Modes2Panel.SetActive(false);
    }

    /// <summary>
    /// Opens the lighting mode panel with the game frozen; DayMode, NightMode, RainMode or back2
    /// leave it.
    /// </summary>
    public void GamePlayModes()
    {
        Time.timeScale = 0;
        Modes2Panel.SetActive(false);
        PausePanel.SetActive(false);
        DayNightPanel.SetActive(true);
    }

    /// <summary>
    /// Each of the three mode methods sets one tick and one of Constant.Simple, Steer and Accel,
    /// clears the other two, and sets the matching ControlModeDecider value of 0, 1 or 2. Steering
    /// uses the original brake and hides the left and right buttons.
    /// </summary>
    public void Steering()
    {
        Steer_tick.SetActive(true);
        Simple_tick.SetActive(false);
        Acc_tick.SetActive(false);
        Constant.ControlModeDecider = 1;
        Invoke("wait", 1f);
        Constant.Simple = false;
        Constant.Steer = true;
        Constant.Accel = false;
        Brake.SetActive(false);
        OrignalBrake.SetActive(true);
        LeftButton.SetActive(false);
        RightButton.SetActive(false);
    }
    /// <summary>
    /// Swaps in the second Brake button in place of the original one, and hides the steering wheel
    /// image and the left and right buttons.
    /// </summary>
    public void Accel()
    {
        Steer_tick.SetActive(false);
        Simple_tick.SetActive(false);
        Acc_tick.SetActive(true);
        Constant.ControlModeDecider = 2;
        Invoke("wait", 1f);
        Constant.Simple = false;
        Constant.Steer = false;
        Constant.Accel = true;
        OrignalBrake.SetActive(false);
        Brake.SetActive(true);
        SteeringImage.SetActive(false);
        LeftButton.SetActive(false);
        RightButton.SetActive(false);
    }
    /// <summary>
    /// The only mode that shows the left and right buttons; like Steering, it uses the original
    /// brake.
    /// </summary>
    public void Simple()
    {
        Steer_tick.SetActive(false);
        Simple_tick.SetActive(true);
        Acc_tick.SetActive(false);
        Constant.ControlModeDecider = 0;
        Invoke("wait", 1f);
        Constant.Simple = true;
        Constant.Steer = false;
        Constant.Accel = false;
        Brake.SetActive(false);
        OrignalBrake.SetActive(true);
        SteeringImage.SetActive(false);
        LeftButton.SetActive(true);
        RightButton.SetActive(true);
    }

    public void time()
    {
    }
    /// <summary>
    /// Advances the shared level index and reloads the level scene while the index is 9 or lower;
    /// at 10 the index still changes, but no scene is loaded here. For example, finishing index 4
    /// loads the scene with index 5, whose Start then picks a 120-second limit.
    /// </summary>
    public void NextLevel()
    {
        AudioManager.instance.PlayButtonSound();

        Time.timeScale = 1f;

        Constant.time = true;

        Debug.Log("counter" + LevelSelectionUIController.counter);

        Constant.levelControllerVar++;

        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }

        if (Constant.levelControllerVar <= 9)
        {
            SceneManager.LoadScene("SmallCity (Touch) 1");
        }
    }
    /// <summary>
    /// Opens the lighting panel and stops only the drain and the clock; timeScale is left as it is.
    /// </summary>
    public void ModeButtonClicked()
    {
        Constant.time = false;
        DayNightPanel.SetActive(true);
    }
    /// <summary>
    /// Start reads ModeDecider false to keep the day skybox on later loads; the default skybox and
    /// white ambient light are applied immediately.
    /// </summary>
    public void DayMode()
    {
        Constant.ModeDecider = false;
        Loading.SetActive(true);
        Invoke("wait", 1f);
        AudioManager.instance.PlayBgSound();
        Time.timeScale = 1;
        Constant.time = true;
        DayNightPanel.SetActive(false);
        SettingImage.SetActive(false);
        RenderSettings.skybox = skybox[0];
        RenderSettings.ambientLight = Color.white;
    }
    /// <summary>
    /// ModeDecider true makes Start reapply this night skybox and ambient color on later loads.
    /// </summary>
    public void NightMode()
    {
        Constant.ModeDecider = true;
        Loading.SetActive(true);
        Invoke("wait", 1f);
        AudioManager.instance.PlayBgSound();
        Time.timeScale = 1;
        Constant.time = true;
        DayNightPanel.SetActive(false);
        SettingImage.SetActive(false);
        RenderSettings.skybox = skybox[1];
        RenderSettings.ambientLight = Color.HSVToRGB(0.12f, 0.12f, 0.23f);
    }
    /// <summary>
    /// Sets the same ModeDecider flag as NightMode, so Start applies the night look on later loads,
    /// but it changes no render settings now.
    /// </summary>
    public void RainMode()
    {
        Constant.ModeDecider = true;
        Loading.SetActive(true);
        Invoke("wait", 1f);
        AudioManager.instance.PlayBgSound();
        Time.timeScale = 1;
        Constant.time = true;
        DayNightPanel.SetActive(false);
        SettingImage.SetActive(false);
    }

    /// <summary>
    /// Closes the settings panel and unfreezes time without touching Constant.time.
    /// </summary>
    public void back()
    {
        Time.timeScale = 1;
        Modes2Panel.SetActive(false);
    }

    /// <summary>
    /// Leaves the control mode panel. Audio follows MuteManager, the steering image returns in
    /// steering mode, and timeScale is reset to 1.
    /// </summary>
    public void back1()
    {
        if (Constant.MuteManager)
        {
            AudioManager.instance.PlayAllSounds();
        }
        else
        {
            AudioManager.instance.StopAllSounds();
        }
        if (Constant.ControlModeDecider == 1)
        {
            SteeringImage.SetActive(true);
        }
        Time.timeScale = 1;
        PausePanel.SetActive(false);
        SettingImage.SetActive(false);
    }

    /// <summary>
    /// Returns from the lighting panel to the settings panel; time stays as it was.
    /// </summary>
    public void back2()
    {
        Modes2Panel.SetActive(true);
        DayNightPanel.SetActive(false);
    }

    /// <summary>
    /// Sets Constant.exit, shows an interstitial unless ads were removed, and loads the MainMenu
    /// scene; timeScale is not reset here.
    /// </summary>
    public void Home()
    {
        Constant.exit = true;
        AudioManager.instance.PlayButtonSound();
        Constant.time = true;
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }
        SceneManager.LoadScene("MainMenu");

    }

    #region langaues
    /// <summary>
    /// Applies a language by name, saves it under the Language preference so Start restores it next
    /// time, and refreshes every bound label.
    /// </summary>
    public void Change_Language(string language)
    {
        LeanLocalization.CurrentLanguage = language;

        PlayerPrefs.SetString("Language", LeanLocalization.CurrentLanguage);//for remembering the current language

        Update_Text();

    }
    /// <summary>
    /// Fills each UI label from the current Lean Localization language by phrase key. Several
    /// labels share one key, such as Restart, Home, Seconds and Objective.
    /// </summary>
    void Update_Text()
    {
        _Next.text = LeanLocalization.GetTranslationText("Next");
        _Back.text = LeanLocalization.GetTranslationText("Back");
        _Time.text = LeanLocalization.GetTranslationText("Time");
        _Collision.text = LeanLocalization.GetTranslationText("Collision");
        _Resume.text = LeanLocalization.GetTranslationText("Resume");
        _Home.text = LeanLocalization.GetTranslationText("Home");
        _Replay.text = LeanLocalization.GetTranslationText("Restart");
        _Control_Mode.text = LeanLocalization.GetTranslationText("Control Modes");
        _Level_Success.text = LeanLocalization.GetTranslationText("Level Success");
        _Level_Fail.text = LeanLocalization.GetTranslationText("Level Fail");
        _Level_Success_Restart.text = LeanLocalization.GetTranslationText("Restart");
        _Level_Fail_Restart.text = LeanLocalization.GetTranslationText("Restart");
        _Level_Fail_Home.text = LeanLocalization.GetTranslationText("Home");
        _Skip.text = LeanLocalization.GetTranslationText("Skip");
        _Level_Success_Home.text = LeanLocalization.GetTranslationText("Home");
        _Rewarded.text = LeanLocalization.GetTranslationText("Rewarded");
        _Total.text = LeanLocalization.GetTranslationText("Total");
        _Sec.text = LeanLocalization.GetTranslationText("Seconds");
        _Sec1.text = LeanLocalization.GetTranslationText("Seconds");
        _Sec2.text = LeanLocalization.GetTranslationText("Seconds");
        _Last_level_Restart.text = LeanLocalization.GetTranslationText("Restart");
        _1Objective.text = LeanLocalization.GetTranslationText("Objective");
        _2Objective.text = LeanLocalization.GetTranslationText("Objective");
        _3Objective.text = LeanLocalization.GetTranslationText("Objective");
        _4Objective.text = LeanLocalization.GetTranslationText("Objective");
        _5Objective.text = LeanLocalization.GetTranslationText("Objective");
        _6Objective.text = LeanLocalization.GetTranslationText("Objective");
        _7Objective.text = LeanLocalization.GetTranslationText("Objective");
        _8Objective.text = LeanLocalization.GetTranslationText("Objective");
        _9Objective.text = LeanLocalization.GetTranslationText("Objective");
        _10Objective.text = LeanLocalization.GetTranslationText("Objective");

        // The ten objective texts use their full sentences as keys. The sentences name the time
        // limits that Start sets for indices 4 to 9; for example, the seventh text says 150
        // seconds, matching index 6. Changing a limit in Start leaves these phrases unchanged.
        _Objective1.text = LeanLocalization.GetTranslationText("Just Park The Bike By Following Destination Arrows");
        _Objective2.text = LeanLocalization.GetTranslationText("First Charge The Bike,Then Park It");
        _Objective3.text = LeanLocalization.GetTranslationText("Be Careful, You Need To Repair The Bike From Garage,Then Park The Bike");
        _Objective4.text = LeanLocalization.GetTranslationText("Charge The Bike From Pump Then Park The Bike Without Hitting Any Civilians And Careful From Traffic");
        _Objective5.text = LeanLocalization.GetTranslationText("Repair The Bike From Garage Then Park The Bike Within 120 Sec Without Hitting Any Civilians From Traffic");
        _Objective6.text = LeanLocalization.GetTranslationText("Recharge The Bike Then Park Within 120 Sec And Careful From Upcoming Traffic, Without Hitting Any Civilians");
        _Objective7.text = LeanLocalization.GetTranslationText("Repair The Bike From Garage Then Park The Bike Within 150 Sec Without Hitting Any Civilians From Traffic");
        _Objective8.text = LeanLocalization.GetTranslationText("Repair The Bike From Garage Then Park The Bike Within 105 Sec Without Hitting Any Civilians From Traffic");
        _Objective9.text = LeanLocalization.GetTranslationText("Charge The Bike Then Park The Bike Within 120 Sec Without Hitting Any Civilians And Careful From Upcoming Traffic");
        _Objective10.text = LeanLocalization.GetTranslationText("Repair The Bike From Garage Then Park The Bike Within 100 Sec Without Hitting Any Civilians From Traffic");

        _Paused.text = LeanLocalization.GetTranslationText("PAUSED");
        _Revive.text = LeanLocalization.GetTranslationText("Revive");
    }
    #endregion langaues
}
