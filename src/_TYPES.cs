/*
 * Shared enums: StoreItemType selects the booster in BuyBooster, and eDay labels a bonus slot.
 */
using UnityEngine;

public enum eGameState
{
    _Combat,
    _Win,
    _Lose

}

public enum StoreItemType
{
    Health_Multiplier,
    Speed_Multiplier,
    _enemyDamageMultiplier,
    Shield_Resistance,
    Timer_Booster
}
public enum eDay
{
    Day1,
    Day2,
    Day3,
    Day4,
    Day5
}
/// <summary>
/// Explicit values start at 1, so no member equals a default of 0.
/// </summary>
public enum AdFormat
{
    INTERSTITIAL = 1,
    VIDEO = 2,
    REWARDED = 3,
    BANNER = 4,
    POPUP = 5,
    OFFERWALL = 6,
    NATIVE = 7
};
namespace TransitionName
{
    public enum TweenType
    {
        Once,
        Loop,
        PingPong
    }
}
public enum EaseType
{
    Linear,
    EaseInQuad,
    EaseOutQuad
}
