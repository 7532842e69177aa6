/*
 * Holds the current game state and shared pref keys, and offers a delayed-activation coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class _GameManager : MonoBehaviour {

	public static _GameManager Instance;
	public eGameState currentGameState;
    public const string RemoveAds_IAP_Key = "com.zalterel.removeads";
    public const string Tutorial_key_Prefs = "Tutorial_Shown";
    public const string _RemoveAdPrefs = "RemoveAds";

    private void Awake () {
        // Time scale is global and outlives scene loads, so it is reset to normal here.
        Time.timeScale = 1f;
        Instance = this;
	}

    public IEnumerator Timer_To_Activate_Object(float time,GameObject go)
    {
        yield return  new WaitForSeconds(time);
        go.SetActive(true);

    }
}
