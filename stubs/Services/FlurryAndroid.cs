// Stand-in for the Flurry analytics service: logs each call.
using UnityEngine;

/// <summary>
/// No data reaches Flurry; onStartSession ignores both flags.
/// </summary>
public static class FlurryAndroid
{
    public static void onStartSession(string apiKey, bool enableTestAds, bool enableLogging)
    {
        Debug.Log("FlurryAndroid.onStartSession " + apiKey);
    }

    public static void onEndSession()
    {
        Debug.Log("FlurryAndroid.onEndSession");
    }

    public static void logEvent(string eventName)
    {
        Debug.Log("FlurryAndroid.logEvent " + eventName);
    }
}
