/*
 * Holds the settings for each edition of the app: service keys, app name, bundle id, icon path and
 * scene path, all with protected setters. Three editions each fill every property in their
 * constructor. All three share the one static instance field on IronBase. Whichever edition's
 * Instance getter runs first creates the object, and every later Instance call, on any edition,
 * returns that same object.
 */
using UnityEngine;

public class IronBase 
{
    /// <summary>
    /// Two lines separated by \r\n, each in key=value form.
    /// </summary>
    public string Pushwoosh{get; protected set;}
    public string ChartboostID{get; protected set;}
    public string ChartboostSign{get; protected set;}
    public string FlurryID{get; protected set;}
    /// <summary>
    /// Each edition sets both arrays to two elements.
    /// </summary>
    public int[] Mocean1{get; protected set;}
    public int[] Mocean2{get; protected set;}
    
    public string AppName{get; protected set;}
    public string BundleID{get; protected set;}
    public string IcoFile{get; protected set;}
    public string SceneName{get; protected set;}

    /// <summary>
    /// There is one field for the whole hierarchy, not one per subclass, which is why the editions'
    /// getters share a result.
    /// </summary>
    protected static IronBase instance;
}

public class IronOriginal : IronBase
{
    public IronOriginal()
    {
        Pushwoosh = "appid=PUSHWOOSH_APP_ID\r\nprojid=PUSHWOOSH_PROJECT_ID";
        ChartboostID = "CHARTBOOST_APP_ID";
        ChartboostSign = "CHARTBOOST_APP_SIGNATURE";
        FlurryID = "FLURRY_API_KEY";
        Mocean1 = new int[] { 0, 0 };
        Mocean2 = new int[] { 0, 0 };

        AppName = "Talking Tony Stark";
        BundleID = "com.talking.tony.stark.free";
        IcoFile = "Assets/ico.png";
        SceneName = "Assets/_Main.unity";
    }

    /// <summary>
    /// Created on first read with no lock; if another edition created the instance first, this
    /// returns that object rather than an IronOriginal.
    /// </summary>
    public static IronBase Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new IronOriginal();
            }
            return instance;
        }
    }
}

/// <summary>
/// Holds the same properties as the other editions but with its own app name, bundle id, icon and
/// scene.
/// </summary>
public class IronBlack : IronBase
{
    public IronBlack()
    {
        Pushwoosh = "appid=PUSHWOOSH_APP_ID\r\nprojid=PUSHWOOSH_PROJECT_ID";
        ChartboostID = "CHARTBOOST_APP_ID";
        ChartboostSign = "CHARTBOOST_APP_SIGNATURE";
        FlurryID = "FLURRY_API_KEY";
        Mocean1 = new int[] { 0, 0 };
        Mocean2 = new int[] { 0, 0 };
        
        AppName = "Talking Tony Stark: Black Suit";
        BundleID = "com.talking.tony.stark.black.free";
        IcoFile = "Assets/ico_wm.png";
        SceneName = "Assets/_Main_Black.unity";
    }

    /// <summary>
    /// Returns an IronBlack only when no other edition has created the shared instance first.
    /// </summary>
    public static IronBase Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new IronBlack();
            }
            return instance;
        }
    }
}

public class IronPatriot : IronBase
{
    public IronPatriot()
    {
        Pushwoosh = "appid=PUSHWOOSH_APP_ID\r\nprojid=PUSHWOOSH_PROJECT_ID";
        ChartboostID = "CHARTBOOST_APP_ID";
        ChartboostSign = "CHARTBOOST_APP_SIGNATURE";
        FlurryID = "FLURRY_API_KEY";
        Mocean1 = new int[] { 0, 0 };
        Mocean2 = new int[] { 0, 0 };
        
        AppName = "Talking Iron Patriot";
        BundleID = "com.talking.tony.stark.patriot.free";
        IcoFile = "Assets/ico_pt.png";
        SceneName = "Assets/_Main_Patriot.unity";
    }

    /// <summary>
    /// As with the other editions, this returns an IronPatriot only if it is the first Instance
    /// read.
    /// </summary>
    public static IronBase Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new IronPatriot();
            }
            return instance;
        }
    }
}
