/*
 * Drives the zombie character and the app's service hooks. Awake picks the skin's IDs and starts
 * the interstitial ad service, and Start creates the idle state, sets buttons and banner, starts
 * analytics and schedules a return push. Every frame, Update asks the current BasicState for the
 * next state id and swaps states through ChangeState, which also logs tracked ids. The UI calls
 * Rec, Play, StopPlay and Ragdoll; they act only from the right state. The static Instance points
 * at the last zombie to run Awake.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Контроллер зомби
/// </summary>
public class Zombie : MonoBehaviour
{
    public enum IronSkinType
    {
        Original,
        Black,
        Patriot
    }
	
	public static bool PCUsed;
	
	// Цели меша
	public Transform model;
	public Transform BonesRoot;
	
	public Transform LeftBanner;
	public Transform RightBanner;

	private Vector2 LeftTop, RightTop;
	
	// Физика
	public List<Rigidbody> RagdollRBs = new List<Rigidbody>();
	public List<Collider> RagdollCols = new List<Collider>();
	
	// Шкала экрана
	public Transform dummy;
	private float _deltaTime;
	
	// Кнопочки, хулыбы
	public UICheckbox RecButton;
	public GameObject PlayButton;
	public GameObject StopButton;
	public GameObject RagdollActivator;
	
	// Визуал
	public SkinnedMeshRenderer ModelMR;
	public Texture2D[] ModelTextures;
	
	private bool ragdollActive = false;
	
	public bool isScrolling = false;
	
	// Единственный инстанс
	public static Zombie Instance = null;
	
	// Оплата, анимки, левелы
	private bool canPurchase;
	public bool canDance = false;
	/// <summary>
	/// Not read anywhere in this class.
	/// </summary>
	public List<int> PaidStatesAndroid = new List<int> {BasicState.ST_DUCKHUNT, BasicState.ST_FIRSTFLY, 10, 11};
	public List<ButtonController> LockedButtons;
	
	// Более верхняя строчка
	public Transform TopMenu;
	
	// Состояние
	public int ZombieMask, PlaneMask;
	public BasicState currentState;
	public BasicState CurrentState
	{
		get
		{
			return currentState;
		}
	}
		
	/// <summary>
	/// ChangeState logs an analytics event for each id not in this list.
	/// </summary>
	public List<int> NonTrackedStates = new List<int> {BasicState.ST_NONE, BasicState.ST_IDLE, BasicState.ST_ACTION,
		BasicState.ST_SLAPLEFT, BasicState.ST_SLAPRIGHT, BasicState.ST_RAGDOLL, BasicState.ST_ITCH};
	public List<GameObject> Tools = new List<GameObject>();
	
	// ОДИН НАШ
	public string FlurryAndroidID;
	public string FlurryiOSID;
	
	public int[] MoceanAndroidID;
	public int[] MoceanIOSID;
	
	public string PublicKey;
	public string BundleID;
	
	// Камера
	public Camera Cam;
	
	// Скины
	public IronSkinType IronSkin;
	IronBase CurSkin;
	
	private int recCnt;
	private bool recorded;
	
    /// <summary>
    /// True only in idle, the same state Rec needs before it starts recording.
    /// </summary>
    public bool CanRec()
    {
        return currentState.id == BasicState.ST_IDLE;
    }

    void Awake()
    {
        // Init Zombie masks
        ZombieMask = 1 << LayerMask.NameToLayer("Zombie");
        PlaneMask = 1 << LayerMask.NameToLayer("Plane");

        Instance = this;
		
		// Init CurSkin
		
		switch(IronSkin)
		{
			case IronSkinType.Original:
				CurSkin = IronOriginal.Instance;
			break;
			
			case IronSkinType.Black:
				
				CurSkin = IronBlack.Instance;
			break;
			
			case IronSkinType.Patriot:
				CurSkin = IronPatriot.Instance;
			break;
		}

        Debug.Log(CurSkin.AppName);
		
		// Init Chartboost
		Chartboost.Init(CurSkin.ChartboostID, CurSkin.ChartboostSign);
        
    }

    void Start()
    {
        currentState = BasicState.CreateState(this, BasicState.ST_IDLE);
		
		StopButton.SetActiveRecursively(false);
		
		LockedButtons.ForEach(p => p.LockButton());
		
		// The "addanims" flag set to 1 unlocks the locked buttons and enables dancing. Without it,
		// the banner is set up instead.
		if (PlayerPrefs.GetInt("addanims", 0) == 1)
		{
			canDance = true;
			LockedButtons.ForEach(p => p.UnlockButton());
		}
		else
		{
			// The x value is half the screen width minus 160, so 240 on an 800-pixel screen. Unity
			// counts screen y from the bottom, so subtracting LeftBanner's screen y from the
			// height measures from the top.
			MoPub.Init("YOUR_MOPUB_AD_UNIT_ID", string.Empty, Screen.width / 2 - 160, Screen.height - (int)Cam.WorldToScreenPoint(LeftBanner.transform.position).y);
		}
		
        FlurryAndroid.onStartSession(CurSkin.FlurryID, false, false);
        
        FlurryAndroid.logEvent("Application Loaded");
		
		AdsExtras.Bootstrap();
		
		PushNotificationsAndroid.Instance.clearLocalNotifications();
		
		System.DateTime inThreeDays = System.DateTime.Now.AddDays(3);
		// Sets the push for 11:00 three calendar days ahead. If it is now 15:00, ts is 2 days 20
		// hours, which is 244800 seconds.
		System.DateTime dt = new System.DateTime(inThreeDays.Year, inThreeDays.Month, inThreeDays.Day, 11, 0, 0);
		
		System.TimeSpan ts = dt - System.DateTime.Now;
		
		Debug.Log("Push will appear in " + ts.TotalSeconds + " seconds");
		
		PushNotificationsAndroid.Instance.scheduleLocalNotification("Where are you? Come back, i miss you...", (int)ts.TotalSeconds, "appWall");
		
		Chartboost.CacheInterstitial();
		
		// The delay puts InitPocket a tenth of a second after Start.
		Invoke("InitPocket", 0.1f);
    }
	
	void InitPocket()
	{
		Chartboost.CacheMoreApps();
		
		// On the first launch the key is only created. The interstitial shows only on later
		// launches.
		if (PlayerPrefs.HasKey("cboost"))
		{
			Chartboost.ShowInterstitial();
		}
		else
		{
			PlayerPrefs.SetInt("cboost", 1);
		}
	}

    void Update()
    {
		// Escape is ignored while an interstitial is open. The first press shows more apps, and
		// the second quits. moreAppsOpened is never reset in this class.
		if (Input.GetKeyDown(KeyCode.Escape) && !Chartboost.InterstitialOpened())
		{
			if (!moreAppsOpened)
			{
				Chartboost.ShowMoreApps();
				Chartboost.CacheMoreApps();
				moreAppsOpened = true;
			}
			else // Если 2-ой раз, выходим
			{
				Application.Quit();
			}
		}
		
        // Обновляем состояние и, если оно изменилось, меняем стейт
        int new_id = currentState.Update();
        if (new_id != currentState.id)
            ChangeState(new_id);
    }
	
	void OnApplicationQuit()
	{
		// Отключаем готовую рекламу и флюррю
		Chartboost.StopCB();
		FlurryAndroid.onEndSession();
	}
	
	void OnApplicationPause(bool paused)
	{
		// Ends and restarts the same sessions as quit and start, so analytics time skips the
		// periods the app is in the background.
		if (paused == true) // Ушли
		{
			Chartboost.StopCB();
			FlurryAndroid.onEndSession();
		}
		else // Вернулись
		{
			Chartboost.StartCB();
            if (CurSkin != null)
			    FlurryAndroid.onStartSession(CurSkin.FlurryID, false, false);
		}
	}
	
    public void Rec(bool state)
    {
        if (state == true)
        {
            // Recording starts only from idle; otherwise the checkbox is unticked again so it
            // matches the real state.
            if (currentState.id == BasicState.ST_IDLE)
            {
                ChangeState(BasicState.ST_LISTENING);
                MusicController.Instance.StartRecording();
				recorded = true;
            }
            else
                RecButton.isChecked = false;
        }
        else
        {
            // Stopping does nothing unless recording is still in progress.
            if (currentState.id == BasicState.ST_LISTENING)
            {
                MusicController.Instance.StopRecording();
				
                ChangeState(BasicState.ST_IDLE);
            }
        }
    }
	
	bool moreAppsOpened = false;

    public void Play()
    {
        if (currentState.id == BasicState.ST_IDLE)
        {
            PlayButton.SetActiveRecursively(false);
            StopButton.SetActiveRecursively(true);

            MusicController.Instance.PlayRecording();
            ChangeState(BasicState.ST_TALKING);
		}
    }

    public void StopPlay()
    {
        // The buttons swap back and playback stops, but the state stays ST_TALKING. It changes
        // only when that state's Update returns another id.
        if (currentState.id == BasicState.ST_TALKING)
        {
            PlayButton.SetActiveRecursively(true);
            StopButton.SetActiveRecursively(false);

            MusicController.Instance.StopPlaying();
        }
    }

    public void ChangeState(int stateId)
    {
        if (!NonTrackedStates.Contains(stateId)) FlurryAndroid.logEvent(BasicState.ToString(stateId));
        // An id the factory returns null for falls back to idle, so currentState stays
        // non-null.
        currentState = BasicState.CreateState(this, stateId);
        if (currentState == null)
            currentState = BasicState.CreateState(this, BasicState.ST_IDLE);
    }

    public void ChangeTexture(int texID)
    {
        // texID must be a valid index into ModelTextures. The shared material is changed, so every
        // renderer using it is affected.
        ModelMR.sharedMaterial.mainTexture = ModelTextures[texID];
    }

    public void Ragdoll()
    {
        // ragdollActive lets one button toggle between the two modes.
        if (ragdollActive)
            DeactivateRagdoll();
        else
            ActivateRagdoll();
    }

    public void ActivateRagdoll()
    {
        RagdollActivator.active = false;
        ChangeState(BasicState.ST_RAGDOLL);
        // Animation is turned off so physics, not clips, moves the bones. Gravity and
        // non-kinematic bodies let them fall.
        model.animation.enabled = false;
        RagdollCols.ForEach(p => p.enabled = true);
        RagdollRBs.ForEach(p =>
        {
            p.useGravity = true;
            p.isKinematic = false;
        });

        ragdollActive = true;
    }

    public void DeactivateRagdoll()
    {
        // Reverses ActivateRagdoll: bodies go kinematic and colliders turn off, so the animation
        // can drive the bones again.
        ChangeState(BasicState.ST_IDLE);
        RagdollCols.ForEach(p => p.enabled = false);
        RagdollRBs.ForEach(p =>
        {
            p.useGravity = false;
            p.isKinematic = true;
        });

        // The ragdoll may have moved the bones root, so it goes back to a fixed local position
        // before animation resumes.
        BonesRoot.localPosition = new Vector3(-0.02396787f, 0.253033f, -0.0105203f);
        model.animation.enabled = true;
        ragdollActive = false;
		
		RagdollActivator.active = true;
    }
}
