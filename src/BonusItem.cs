/*
 * One daily bonus slot whose given flag is read from and written to _DataManager under the slot's
 * id.
 */
using UnityEngine;
[System.Serializable]
public class BonusItem
{
	public int id;
	public bool _useBonus;
	public eDay _dayForBonus;
	public int _coinsReward;
	public bool _bonusGiven;



	public void Set_Data()
    {
		_bonusGiven = _DataManager.Instance.IS_BONUS_SHOWN (id);
	}
	public void Save_Item()
    {
		_DataManager.Instance.SET_BONUS_SHOWN (id);
		_bonusGiven = true;
	
	}
 }
