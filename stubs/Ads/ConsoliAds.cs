// Stand-in for the ConsoliAds ad service: each call is logged; a rewarded video is watched to its end at once.
using System;
using UnityEngine;

/// <summary>
/// One instance, made on first use and kept across scene loads, serves every call; no ad is shown.
/// </summary>
public class ConsoliAds : MonoBehaviour
{
    static ConsoliAds instance;

    public bool isconsoliAdsInstantiate;

    public static event Action onRewardedVideoAdCompletedEvent;

    public static ConsoliAds Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ConsoliAds").AddComponent<ConsoliAds>();
                DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }

    public void initialize(bool userConsent)
    {
        Debug.Log("ConsoliAds: initialize(" + userConsent + ")");
    }

    public void ShowInterstitial(int sceneIndex)
    {
        Debug.Log("ConsoliAds: ShowInterstitial(" + sceneIndex + ")");
    }

    public void LoadRewarded(int sceneIndex)
    {
        Debug.Log("ConsoliAds: LoadRewarded(" + sceneIndex + ")");
    }

    public void ShowRewardedVideo(int sceneIndex)
    {
        Debug.Log("ConsoliAds: ShowRewardedVideo(" + sceneIndex + ")");
        onRewardedVideoAdCompletedEvent?.Invoke();
    }
}
