// Stand-in for the MoPub banner service: logs each call.
using UnityEngine;

public static class MoPub
{
    public static void Init(string adUnitId, string keywords, int x, int y)
    {
        Debug.Log("MoPub.Init " + adUnitId + " x=" + x + " y=" + y);
    }
}
