/*
 * Ends a level in the gameplay scene. Each ending path hides the steering and low-battery UI,
 * silences the bike's sound object, swaps the background music for a result sound and shows the
 * matching panel. The success paths turn remaining health into stars and coins, storing them
 * through Constant and PlayerPrefs. Every path schedules wait half a second later, which sends the
 * completion event unless the fail panel is up, resets health to 1 and freezes time. Interstitials
 * appear only while the RemoveAds pref is 0.
 */
using UnityEngine;
using GameAnalyticsSDK;
using ConsoliAdsNameSpace;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public GameObject SuccessPanel;
    public GameObject Steer;
    public GameObject LowBattery;
    public GameObject FailPanel;
    public GameObject SuccessPanel1;
    public GameObject NextButton;
    public GameObject Replay;
    public GameObject ReplayLevel10;
    public GameObject star1, star2, star3, starparticles;
    public Text scoreCoins;
    public BikeControl bikeContsroll;
    /// <summary>
    /// Star count set only by LevelSuccessFunc1, from 1 to 3; it keeps its earlier value when no
    /// health branch matches.
    /// </summary>
    public int a;
    public const int levelVar1=0;

    void Start()
    {
        // Collision is set after the reset, so the reset cannot overwrite it.
        Constant.resetConstant();
        Constant.collision = 1;
    }

    void Update()
    {

    }
    
       public void LevelSuccessFunc()
    {
        Steer.SetActive(false);
        // When SuccessandFail is false, only Steer is hidden, but wait is still scheduled below,
        // so time freezes anyway.
        if (Constant.SuccessandFail)
        {
            LowBattery.SetActive(false);
            BikeControl.sound = true;
            FindObjectOfType<BikeControl>().sounds.SetActive(false);
            AudioManager.instance.StopBgMusic();
            AudioManager.instance.PlayLevelSuccessSound();
            // Health at or below 0.34 gives 1 star and 50 coins, above 0.34 up to below 1 gives 2
            // stars and 100, and exactly 1 gives 3 stars and 150.
            if (Constant.health <= 0.34f)
            {
                Debug.Log("34f");
                PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 50);
                scoreCoins.text = "50";
                Constant.SetStars(Constant.levelControllerVar, 1);
                star1.SetActive(true);
            }
            if (Constant.health < 1f && Constant.health > 0.34f)
            {
                Debug.Log("68f");
                PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 100);
                scoreCoins.text = "100";
                Constant.SetStars(Constant.levelControllerVar, 2);
                star2.SetActive(true);
            }
            // A health above 1 matches none of the three branches, so no coins or star are given
            // and scoreCoins keeps its old text.
            if (Constant.health == 1)
            {
                Debug.Log("1");
                PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 150);
                scoreCoins.text = "150";
                Constant.SetStars(Constant.levelControllerVar, 3);
                star3.SetActive(true);
            }
            Debug.Log("LevelSuccessFunction");
            SuccessPanel.SetActive(true);
            // Unlocks only from the highest unlocked level: with levelControllerVar 4 and
            // LevelController 5 it becomes 6, while replaying level 2 leaves it at 5.
            if(Constant.levelControllerVar + 1 == PlayerPrefs.GetInt("LevelController"))
            {
                PlayerPrefs.SetInt("LevelController", PlayerPrefs.GetInt("LevelController") + 1);
            }
            if(PlayerPrefs.GetInt("RemoveAds") == 0)
            {
                ConsoliAds.Instance.ShowInterstitial(1);
            }

        }
        

        // Invoke counts scaled time, so this fires half a second later while the game is still
        // running.
        Invoke("wait", 0.5f);
    }

    public void wait()
    {
        // A fail also ends here; it reports itself as "Level Fail".
        if (!FailPanel.activeSelf)
        {
            GameAnalytics.NewDesignEvent("Level Complete");
        }

        // Stars were already chosen from health before this runs, so resetting it here does not
        // change the award.
        Constant.health = 1;

        Time.timeScale = 0;
    }

    /// <summary>
    /// Same award as LevelSuccessFunc without the SuccessandFail check. It also records the star
    /// count in a, shows ReplayLevel10 in place of Next and Replay, and never raises
    /// LevelController.
    /// </summary>
    public void LevelSuccessFunc1()
    {
        Steer.SetActive(false);
        LowBattery.SetActive(false);
        BikeControl.sound = true;
        FindObjectOfType<BikeControl>().sounds.SetActive(false);
        AudioManager.instance.StopBgMusic();
        AudioManager.instance.PlayLevelSuccessSound();
        if (Constant.health <= 0.34f)
        {
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 50);
            scoreCoins.text = "50";
            a = 1;
            Constant.SetStars(Constant.levelControllerVar, 1);
            star1.SetActive(true);
        }
        if (Constant.health < 1f && Constant.health > 0.34f)
        {
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 100);
            scoreCoins.text = "100";
            Constant.SetStars(Constant.levelControllerVar, 2);
            a = 2;
            star2.SetActive(true);
        }
        if (Constant.health == 1f)
        {
            PlayerPrefs.SetInt("CoinsController", PlayerPrefs.GetInt("CoinsController") + 150);
            scoreCoins.text = "150";
            Constant.SetStars(Constant.levelControllerVar, 3);
            a = 3;
            star3.SetActive(true);
        }
        Debug.Log("LevelSuccessFunction");
        ReplayLevel10.SetActive(true);
        NextButton.SetActive(false);
        Replay.SetActive(false);
        SuccessPanel.SetActive(true);
        
        Invoke("wait", 0.5f);

        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }
    }

    /// <summary>
    /// A fail gives no coins or stars. The fail event is sent at once, and FailPanel is active
    /// before wait runs, so wait skips the completion event.
    /// </summary>
    public void LeveFailFunc()
    {
        Steer.SetActive(false);
        LowBattery.SetActive(false);
        BikeControl.sound = true;
        FindObjectOfType<BikeControl>().sounds.SetActive(false);
        AudioManager.instance.StopBgMusic();
        AudioManager.instance.PlayLevelFailSound();
        Invoke("wait", 0.5f);
        Debug.Log("LevelFailFunction");
        FailPanel.SetActive(true);
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }
        GameAnalytics.NewDesignEvent("Level Fail");       
    }

    /// <summary>
    /// Constant.time is set before the camera animation closes and the objective is shown.
    /// </summary>
    public void Close()
    {
        Constant.time = true;
        FindObjectOfType<CameraAnimationManager>().close();
        FindObjectOfType<GamePlayUIController>().ObjectiveFunction();
    }
}
