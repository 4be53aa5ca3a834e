// The engine's part: the objects that the game's scene file would hold, built in code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Build sets up one runnable scene in the stub engine: it resets the loop, sets the screen size
/// and layer names, then creates the camera, the character's Zombie component with its model,
/// colliders, buttons, music and effect objects wired into it. Every GameObject registers itself in
/// EngineLoop.Objects as it is constructed, so Reset has to come first. Colliders are placed with
/// At, so a pointer at those screen pixels later raycasts onto them. Program.Start runs the first
/// frame, and Awake and Start are called then.
/// </summary>
public static class Scene
{
    /// <summary>
    /// With these names stored, LayerMask.NameToLayer("Zombie") gives 8, whose raycast mask is 1
    /// &lt;&lt; 8 = 256.
    /// </summary>
    public const int ZOMBIE_LAYER = 8, PLANE_LAYER = 9;

    // Every non-looping clip lasts CLIP_SECONDS.
    public const float CLIP_SECONDS = 2f;
    /// <summary>
    /// Animation.CrossFade throws KeyNotFoundException for a name not listed here. Each of these
    /// clips lasts 2 s, which is 60 frames at Program.FRAME.
    /// </summary>
    static readonly string[] Clips = { "looking", "hearing_start", "hearing_end", "itchi", "slap_from_left", "slap_from_right", "angry", "i_dont_want", "duck_hunt", "first_fly", "sleep_start", "sleep_end", "gangnam_start" };
    static readonly string[] LoopingClips = { "idle", "hearing_loop", "talk", "sleep_loop", "gangnam_loop", "harlem" };

    /// <summary>
    /// A fresh scene on a 480 x 800 screen, with the edition's character; its first frame is not run.
    /// </summary>
    public static Zombie Build(Zombie.IronSkinType edition)
    {
        EngineLoop.Reset();
        Screen.width = 480;
        Screen.height = 800;
        LayerMask.layers[ZOMBIE_LAYER] = "Zombie";
        LayerMask.layers[PLANE_LAYER] = "Plane";

        Camera cam = new GameObject("Main Camera").AddComponent<Camera>();
        // The camera looks along +z. With a 60 degree view and an 800-pixel height, Focal = 400 /
        // tan 30° ≈ 692.8 pixels per unit of depth.
        cam.transform.position = new Vector3(0f, 0f, -10f);

        // The clips play on the model, an object of its own; the character's object has no player.
        GameObject character = new GameObject("Zombie");
        GameObject model = new GameObject("Model");
        Animation animation = model.AddComponent<Animation>();
        foreach (string clip in Clips)
            animation.AddClip(new AnimationClip { name = clip, length = CLIP_SECONDS }, clip);
        foreach (string clip in LoopingClips)
            animation.AddClip(new AnimationClip { name = clip, loop = true }, clip);
        Zombie zombie = character.AddComponent<Zombie>();
        zombie.IronSkin = edition;
        zombie.model = model.transform;
        zombie.Cam = cam;
        zombie.BonesRoot = new GameObject("Bones").transform;
        zombie.LeftBanner = At(cam, new GameObject("LeftBanner"), 80f, 750f).transform;

        // Default boxes are 1 unit wide. At depth 10 that is about 69 pixels, so each activator
        // catches about 69 x 69 pixels around its point.
        Box(cam, "TickleActivator", 240f, 560f, 0f, ZOMBIE_LAYER);
        Box(cam, "LeftSlapActivator", 140f, 450f, 0f, ZOMBIE_LAYER);
        Box(cam, "RightSlapActivator", 340f, 450f, 0f, ZOMBIE_LAYER);
        zombie.RagdollActivator = Box(cam, "RagdollActivator", 240f, 300f, 0f, ZOMBIE_LAYER).gameObject;
        // The ragdoll's body lies behind the activator; its collider is off until the ragdoll.
        BoxCollider body = Box(cam, "Body", 240f, 300f, 1f, ZOMBIE_LAYER);
        body.enabled = false;
        Rigidbody bodyRB = body.gameObject.AddComponent<Rigidbody>();
        bodyRB.useGravity = false;
        bodyRB.isKinematic = true;
        zombie.RagdollCols = new List<Collider> { body };
        zombie.RagdollRBs = new List<Rigidbody> { bodyRB };
        // At depth 15 the half-screen width of 240 pixels is about 5.2 units, well inside the
        // 50-unit half-size. A ray masked to Plane therefore hits the backdrop from any screen
        // point.
        Box(cam, "Backdrop", 240f, 400f, 5f, PLANE_LAYER).size = new Vector3(100f, 100f, 0.1f);

        GameObject dummy = new GameObject("Dummy");
        dummy.AddComponent<SpringJoint>();
        // An inactive object gets no Awake or Update, and GameObject.Find skips it.
        dummy.active = false;
        zombie.dummy = dummy.transform;
        zombie.Tools = new List<GameObject> { new GameObject("Tools") };

        zombie.PlayButton = new GameObject("Play");
        zombie.StopButton = new GameObject("Stop");
        // A click toggles the checkbox and sends "Rec" with the new bool to the character. Nothing
        // happens if no behaviour there has that method.
        zombie.RecButton = new GameObject("Rec").AddComponent<UICheckbox>();
        zombie.RecButton.eventReceiver = character;
        zombie.RecButton.functionName = "Rec";

        zombie.LockedButtons = new List<ButtonController>();
        // These two arrays are paired by index and must keep the same length and order. "click
        // NAME" finds each button by its object name.
        string[] buttons = { "Sleep", "IDontWant", "Angry", "DuckHunt", "FirstFly", "Gangnam", "Harlem" };
        int[] states = { BasicState.ST_SLEEP, BasicState.ST_IDONTWANT, BasicState.ST_ANGRY, BasicState.ST_DUCKHUNT, BasicState.ST_FIRSTFLY, BasicState.ST_GANGNAM, BasicState.ST_HARLEM };
        for (int i = 0; i < buttons.Length; i++)
        {
            ButtonController button = new GameObject(buttons[i]).AddComponent<ButtonController>();
            button.StateId = states[i];
            // These two are only listed here. Their locked field starts false, so they work until
            // LockButton is called.
            if (states[i] == BasicState.ST_DUCKHUNT || states[i] == BasicState.ST_FIRSTFLY)
                zombie.LockedButtons.Add(button);
        }

        GameObject music = new GameObject("Music");
        MusicController musicController = music.AddComponent<MusicController>();
        musicController.Source = music.AddComponent<AudioSource>();
        // 3 * 44100 samples at 44100 Hz makes a 3-second mono clip. PlayEffectByNameLooped looks
        // it up by this name.
        musicController.Effects.Add(AudioClip.Create("harlem_shake", 3 * 44100, 1, 44100, false));

        GameObject harlemEffect = new GameObject("HarlemEffect");
        // Harlem.Prepare switches it on.
        harlemEffect.active = false;
        new GameObject("HarlemController").AddComponent<Harlem>().EffectObjects.Add(harlemEffect);

        new GameObject("Taps").AddComponent<ChartboostTaps>();

        // Blank placeholder skins.
        zombie.ModelMR = model.AddComponent<SkinnedMeshRenderer>();
        zombie.ModelMR.sharedMaterial = new Material();
        zombie.ModelTextures = new Texture2D[3];
        for (int i = 0; i < zombie.ModelTextures.Length; i++)
            zombie.ModelTextures[i] = new Texture2D(1, 1) { name = "skin" + i };
        return zombie;
    }

    /// <summary>
    /// Puts the object where the camera sees the screen point, at the given depth behind z = 0.
    /// </summary>
    static GameObject At(Camera cam, GameObject gameObject, float x, float y, float z = 0f)
    {
        Ray ray = cam.ScreenPointToRay(new Vector3(x, y, 0f));
        // ScreenPointToRay always gives direction.z = 1 from the camera at z = -10, so the factor
        // is z + 10. For example, (80, 750) at z = 0 lands at about (-2.31, 5.05, 0).
        gameObject.transform.position = ray.origin + ray.direction * ((z - ray.origin.z) / ray.direction.z);
        return gameObject;
    }

    static BoxCollider Box(Camera cam, string name, float x, float y, float z, int layer)
    {
        GameObject gameObject = At(cam, new GameObject(name), x, y, z);
        gameObject.layer = layer;
        return gameObject.AddComponent<BoxCollider>();
    }
}
