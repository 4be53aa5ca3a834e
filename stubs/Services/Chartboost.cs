// Stand-in for the Chartboost ad service: logs each call and keeps whether an interstitial is open.
using UnityEngine;

public static class Chartboost
{
    internal static bool interstitialOpen;

    public static void Init(string appId, string appSignature)
    {
        Debug.Log("Chartboost.Init " + appId + " " + appSignature);
    }

    public static void StartCB()
    {
        Debug.Log("Chartboost.StartCB");
    }

    public static void StopCB()
    {
        Debug.Log("Chartboost.StopCB");
    }

    public static void CacheInterstitial()
    {
        Debug.Log("Chartboost.CacheInterstitial");
    }

    public static void ShowInterstitial()
    {
        Debug.Log("Chartboost.ShowInterstitial");
        interstitialOpen = true;
    }

    public static bool InterstitialOpened()
    {
        return interstitialOpen;
    }

    public static void CacheMoreApps()
    {
        Debug.Log("Chartboost.CacheMoreApps");
    }

    public static void ShowMoreApps()
    {
        Debug.Log("Chartboost.ShowMoreApps");
    }

    /// <summary>
    /// The phone's back key: an open interstitial takes it and closes.
    /// </summary>
    public static void BackPressed()
    {
        if (interstitialOpen)
            Debug.Log("Chartboost: interstitial closed");
        interstitialOpen = false;
    }
}
