/*
 * Holds the five bonus items, numbering each by array position and loading its given flag at
 * Awake.
 */
using UnityEngine;
[RequireComponent(typeof (DailyBonus))]
public class DailyBonusManager : MonoBehaviour {
	public static DailyBonusManager Instance;
	[HideInInspector]
	public bool _useDailyBonus = false;
	[HideInInspector]
    public BonusItem[] _dailyBonuses=new BonusItem[5];

    void Awake() {
        Debug.Log("Awake of DailyBonusManager called");
		Instance = this;
		for (int i = 0; i < _dailyBonuses.Length; i++) {
			_dailyBonuses[i].id=i;
				_dailyBonuses[i].Set_Data();
		}
	}

}
