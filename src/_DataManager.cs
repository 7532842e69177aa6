/*
 * Gives typed access to the game's PlayerPrefs: level progress, rate-us state, booster counters
 * and flags, coins and daily bonus records. Only some setters call PlayerPrefs.Save; the rest stay
 * pending until another Save or application quit writes them.
 */
using UnityEngine;

public class _DataManager : MonoBehaviour {
	public static _DataManager Instance;
	string _currentLevelNoPrefKey = "CurrentLevelNo";
	string _levelsUnlockedPrefKey = "LevelsUnlocked";
    string _rateUsPrefsKey="Rate Us" ;
    const string ENEMYDAMAGE_MULTIPLIER_PREFS = "EnemyDamage_Multiplier";
    const string SPEED_MULTIPLIER_PREFS = "Speed_Multiplier";
    const string HEALTH_MULTIPLIER_PREFS = "Health_Multiplier";
    const string USE_TIMERBOOSTER_PREFS = "Timer_Booster";
    const string USE_SHIELDBOOSTER_PREFS = "Shield_Booster";
    /// <summary>
    /// Same key InAppPurchases credits directly, so bought coins appear here.
    /// </summary>
    const string COINS_PREFS = "CoinsController";
    private void Awake() {
		// Set in Awake, so code running in another Awake may still see null.
		Instance = this;
	}

	public int CurrentLevelNo {
		get {
			return PlayerPrefs.GetInt (_currentLevelNoPrefKey, 0);
		}
		set {
			PlayerPrefs.SetInt (_currentLevelNoPrefKey, value);
			// Saved immediately so the level survives an abrupt exit.
			PlayerPrefs.Save ();
		}
	}

	public int LevelsUnlocked {
		get {
			return PlayerPrefs.GetInt (_levelsUnlockedPrefKey, 0);
		}
		set {
			// Only raises the count: with 3 stored, setting 2 is ignored and setting 5 stores 5.
			if(value > LevelsUnlocked){
				PlayerPrefs.SetInt (_levelsUnlockedPrefKey, value);
				PlayerPrefs.Save ();
			}
		}
	}
    public int RateUs
    {
        get
        {
            return PlayerPrefs.GetInt(_rateUsPrefsKey, 0);
        }
        set
        {
            PlayerPrefs.SetInt(_rateUsPrefsKey, value);
            // Saved immediately, unlike the booster and coin setters below.
            PlayerPrefs.Save();
        }
    }
    #region Booster Multiplier

    public int EnemyDamage_Multiplier
    {
        get
        {
            // 0 when never purchased; Store_ViewPresenter raises these by 1 per buy.
            return PlayerPrefs.GetInt(ENEMYDAMAGE_MULTIPLIER_PREFS, 0);
        }
        set
        {
            PlayerPrefs.SetInt(ENEMYDAMAGE_MULTIPLIER_PREFS, value);
        }
    }

    public int Speed_Multiplier
    {
        get
        {
            return PlayerPrefs.GetInt(SPEED_MULTIPLIER_PREFS, 0);
        }
        set
        {
            PlayerPrefs.SetInt(SPEED_MULTIPLIER_PREFS, value);
        }
    }

    public int Health_Multiplier
    {
        get
        {
            return PlayerPrefs.GetInt(HEALTH_MULTIPLIER_PREFS, 0);
        }
        set
        {
            PlayerPrefs.SetInt(HEALTH_MULTIPLIER_PREFS, value);
        }
    }

    public bool UseTimeBooster
    {
        get
        {
            // Stored as 0 or 1; any nonzero stored value reads true.
            if (PlayerPrefs.GetInt(USE_TIMERBOOSTER_PREFS, 0) == 0)
                return false;
            else
                return true;
        }
        set
        {
            if (value == true)
                PlayerPrefs.SetInt(USE_TIMERBOOSTER_PREFS, 1);
            else
                PlayerPrefs.SetInt(USE_TIMERBOOSTER_PREFS, 0);
        }
    }

    public bool UseShieldBooster
    {
        get
        {
            if (PlayerPrefs.GetInt(USE_SHIELDBOOSTER_PREFS, 0) == 0)
                return false;
            else
                return true;
        }
        set
        {
            if (value == true)
                PlayerPrefs.SetInt(USE_SHIELDBOOSTER_PREFS, 1);
            else
                PlayerPrefs.SetInt(USE_SHIELDBOOSTER_PREFS, 0); ;
        }
    }
    public int Coins
    {
        get
        {
            return PlayerPrefs.GetInt(COINS_PREFS,0);
        }
        set
        {
            // No lower bound here; BuyBooster compares the balance with the price before
            // subtracting.
            PlayerPrefs.SetInt(COINS_PREFS, value); ;
        }
    }
    #endregion

    #region BonusTime
    const string BONUS = "BONUS_";
    const string _totalBonusPrefs = "Total_Bonus_Given";
    public void SET_BONUS_SHOWN(int _bonusId)
    {
        // The key is the prefix plus the id, e.g. id 2 gives BONUS_2; nothing in this class resets
        // it to 0.
        PlayerPrefs.SetInt(BONUS + _bonusId, 1);
    }
    public bool IS_BONUS_SHOWN(int _bonusId)
    {
        // Missing keys default to 0, so a bonus never awarded reads false.
        if (PlayerPrefs.GetInt(BONUS + _bonusId, 0) == 0)
        {
            return false;
        }
        else
            return true ;

    }
    public int Total_Bonus_Given
    {
        get
        {
            return PlayerPrefs.GetInt(_totalBonusPrefs,0);
        }
        set
        {
            // Counts awards; DailyBonus increments it once per bonus shown.
            PlayerPrefs.SetInt(_totalBonusPrefs,value);
        }
    }
    #endregion BonusTime
}
