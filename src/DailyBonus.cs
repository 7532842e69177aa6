/*
 * Decides once per launch whether a daily bonus is due by comparing the saved last-opened time
 * with now. After at least one whole day, it awards the first unused bonus, opens the panel and
 * records the time. Item data comes from DailyBonusManager, and persistence goes through
 * PlayerPrefs and _DataManager.
 */
using UnityEngine;
 public class DailyBonus : MonoBehaviour
{

    const string GAME_LAST_OPENED = "GAME_LAST_OPENED";
    const string UNLOCK_ITEM_INDEX = "UNLOCK_ITEM_INDEX";
    const string UNLOCK_DELAY = "UNLOCK_DELAY";
    const string REWARD_TYPE = "REWARD_TYPE";
    const int REWARD_TYPE_COINS = 0;
    const int REWARD_TYPE_ITEMS = 1;

	private static DailyBonus instance = null;

	[HideInInspector]
    public BonusItem[] bonusItems;

    int unlockIndex;
    int unlockDelay = 1;

	public BonusPanel_ViewPresenter BonusPanel;
	public GameObject _bonusPanelObject;
	public static DailyBonus Instance
	{
		get
		{
			if (instance == null) {
				Debug.Log("Instance");
				instance = FindObjectOfType(typeof(DailyBonus)) as DailyBonus;
				// The first access also runs the daily check, so reading Instance can open the
				// bonus panel.
				instance.InitializeDailyLoginBonus ();
				}
			return instance;
		}
	}

    void Start() {

        if (_DataManager.Instance.Total_Bonus_Given <4) {

          }
        if (DailyBonusManager.Instance._useDailyBonus) {
            // bonusItems shares the manager's array, so given flags set here are seen by both.
            bonusItems = DailyBonusManager.Instance._dailyBonuses;
            InitializeDailyLoginBonus();

        }
    }
    public void InitializeDailyLoginBonus() {

		System.DateTime currentTime = System.DateTime.Now;

		// With no saved time the default is now, so the strings match and the first launch time is
		// stored.
		System.DateTime lastTime=System.Convert.ToDateTime(PlayerPrefs.GetString(GAME_LAST_OPENED,currentTime.ToString()));
		if(lastTime.ToString().CompareTo(currentTime.ToString()) == 0){
			saveCurrentTime();
		}
		else
		{
            Debug.Log("local and current time are not same last opened: "+lastTime.ToString() +" current: "+currentTime.ToString());
		}
		LoadDailyBonusState();

        // Overrides the loaded delay, so one whole day always unlocks the next bonus.
        unlockDelay = 1;
        if (Check_Time() >= unlockDelay) {
            Fetch_Bonus();
            saveCurrentTime();
		} else {
            Debug.Log("No time to give bonus right now");
			
		}
	}







    void LoadDailyBonusState()
    {
        unlockIndex = PlayerPrefs.GetInt(UNLOCK_ITEM_INDEX, 0);
        unlockDelay = PlayerPrefs.GetInt(UNLOCK_DELAY, 1);
    }
    
    void SaveDailyBonusState()
    {
        PlayerPrefs.SetInt(UNLOCK_ITEM_INDEX, unlockIndex);
        PlayerPrefs.SetInt(UNLOCK_DELAY, unlockDelay);
        PlayerPrefs.Save();
    }


  
    /// <summary>
    /// Always returns null.
    /// </summary>
    public string CheckDailyBonus()
    {
		
		string stringPopUp=null;
		 
		return stringPopUp;
    }


    void saveCurrentTime()
    {
        
        PlayerPrefs.SetString(GAME_LAST_OPENED, System.DateTime.Now.ToString());
        PlayerPrefs.Save();
    }




    public void ShowDailyBonusPopUp()
    {
      }
	public void Give_Bonus()
	{
		for (int i = 0; i < bonusItems.Length; i++) {

			// Marks every enabled, ungiven item as given in memory only; nothing is persisted
			// here.
			if (bonusItems [i]._useBonus && !bonusItems [i]._bonusGiven) {
				
				bonusItems[i]._bonusGiven=true;
				//set Status=True when Bonus Given
			}
		}
	}






    private long Check_Time()
    {
        
        	System.DateTime now = System.DateTime.Now;
            System.DateTime oldDate = System.Convert.ToDateTime(PlayerPrefs.GetString(GAME_LAST_OPENED, now.ToString()));

           Debug.Log("Last Opened Time: " + oldDate.ToString());
            Debug.Log("Difference" + (now.Subtract(oldDate)).ToString());

            System.TimeSpan diff = now.Subtract(oldDate);
            // Days counts whole days only: 30 hours gives 1 and the bonus is due, while 23 hours
            // gives 0. A clock set backwards is clamped to 0.
            long Days = diff.Days;

            Debug.Log("Days" + Days);
            if (Days <0)
                Days=0;
            

        return Days;
    }


    #region Start Implementation
    public void Fetch_Bonus()
    {
        for (int i = 0; i < bonusItems.Length; i++)
        {
            if (!bonusItems[i]._bonusGiven && bonusItems[i]._useBonus)
            {
                
                Show_Bonus(bonusItems[i]);
			

				return;
            }
        }
		// Reached only when every enabled item was already given, which turns the manager's flag
		// off.
		DailyBonusManager.Instance._useDailyBonus = false;
    }
	void Show_Bonus(BonusItem _bonusToShow)
    {
         //give bonus
        _bonusToShow._bonusGiven = true;
		//Activate Bonus From Panel
		_bonusPanelObject.SetActive(true);
		BonusPanel.Activate_Bonus_Button (_bonusToShow.id);


       
       // Persists the given flag under the item's id, then counts the award and restarts the
       // one-day wait from now.
       _bonusToShow.Save_Item();
		_DataManager.Instance.Total_Bonus_Given ++;
		saveCurrentTime();
    }
#endregion

}
