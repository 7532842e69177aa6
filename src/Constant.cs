/*
 * Holds static game state that the other scripts read and write, and stores per-level stars in
 * PlayerPrefs. These statics are per process rather than per scene.
 */
using UnityEngine;

public class Constant : MonoBehaviour {

    public static int bikeIndex;
    public static int levelControllerVar;
    public static bool time = true;
    public static bool time1 = false;
    public static float timeIncrease;
    public static bool touch ;
    public static int StarHandler;
    public static int coins;
    public static bool collisionDetect = true;
    public static int collision = 1;
    public static bool exit = true;
    public static bool MuteManager = true;
    public static float health = 1;
    public static bool col = true;
    public static bool Steer;
    public static bool Accel;
    public static bool Simple;
    public static bool Charging=true;
    public static bool ModeDecider;
    public static int ControlModeDecider;
    public static float timeLeft;
    public static bool Repair = true;
    public static bool SuccessandFail = true;
    public static float RemainHealth;
    public static bool Traffic_Decider = false;
    public static bool gdrp=true;
    public static bool Time_GamePlay_Decider;
    /// <summary>
    /// Unity calls Start once for each instance, so every Constant component placed in a scene
    /// resets the flags when it starts.
    /// </summary>
    void Start ()
    {
        resetConstant();
    }

    void Update()
    {
    }
    public static int getStars(int levelnum)
    {

        // The key is "Stars" followed by the level number, so level 3 reads "Stars3". A level with
        // nothing saved returns 0.
        return PlayerPrefs.GetInt("Stars" + levelnum, 0);
    }

    public static void SetStars(int levelnum, int stars)
    {

        // Once a level has 3 stars stored, further calls are ignored. Below 3, any value
        // overwrites the stored one, even a lower one: with 2 stored, SetStars(n, 1) stores 1.
        if (getStars(levelnum) < 3)
        {

            PlayerPrefs.SetInt("Stars" + levelnum, stars);
        }
    }
    /// <summary>
    /// Restores these flags to their declared starting values. levelControllerVar, coins,
    /// ControlModeDecider, bikeIndex and timeLeft keep their current values.
    /// </summary>
    public static void resetConstant()
    {
        gdrp = true ;
        SuccessandFail = true;  
        col = true;
        health = 1;
        Charging = true;
        collision = 1;
        time1 = false;
        time = true;
        MuteManager = true;
        exit = true;
        Repair = true;
        Traffic_Decider = false;
    }
}
