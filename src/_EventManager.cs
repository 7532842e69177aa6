/*
 * Static game events start as empty lambdas, so raising one with no subscribers never throws; the
 * manager itself persists across scenes.
 */
using UnityEngine;
using System;

public class _EventManager : _CustomUtilities.PersistentSingleton<_EventManager> {
	public static Action<bool> OnGamePaused=(a)=> { };
	public static Action OnLevelPassed = ()=> { };
	public static Action OnLevelFailed = ()=> { };
	public static Action OnCheckpointAchieved = ()=> { };
    public static Action<bool> OnEnemyTargetLocated = (a) => { };

	public int _winCounter;
}
