// Stand-in for the extra ad networks' bootstrap: logs the call.
using UnityEngine;

public static class AdsExtras
{
    public static void Bootstrap()
    {
        Debug.Log("AdsExtras.Bootstrap");
    }
}
