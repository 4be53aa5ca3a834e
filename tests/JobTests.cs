/*
 * Checks the example scene's behaviour from the outside: each test calls Launch, feeds text
 * commands to Do (click, press, move, release, wait, send, back, pause, resume), then asserts on
 * the state id, the clip the model's animation plays, buttons' active flags and the console log of
 * ad and analytics calls. Waits advance the scene's clock, so timings are checked against
 * animation lengths of about two seconds. Where the scene draws random numbers, the test reseeds
 * UnityEngine.Random just before the step that draws.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class JobTests : SceneTest
{
    [Fact]
    public void LaunchStartsTheServicesInIdleWithThePaidButtonsLocked()
    {
        Launch();
        IronBase skin = IronOriginal.Instance;
        // Expected banner y counted from the top of the screen, since WorldToScreenPoint counts
        // from the bottom.
        int bannerY = Screen.height - (int)zombie.Cam.WorldToScreenPoint(zombie.LeftBanner.position).y;
        // StartsWith pins the launch calls to exactly this order, from the edition's app name
        // through to the cleared notifications.
        Assert.StartsWith(skin.AppName + "\nChartboost.Init " + skin.ChartboostID + " " + skin.ChartboostSign + "\nMoPub.Init YOUR_MOPUB_AD_UNIT_ID x=80 y=" + bannerY
            + "\nFlurryAndroid.onStartSession " + skin.FlurryID + "\nFlurryAndroid.logEvent Application Loaded\nAdsExtras.Bootstrap\nPushNotificationsAndroid.clearLocalNotifications\n", Log);
        DateTime day = DateTime.Now.AddDays(3);
        // Seconds from now to 11:00 three days ahead; launching at 09:00 gives 3 × 86400 + 7200 =
        // 266400.
        double seconds = (new DateTime(day.Year, day.Month, day.Day, 11, 0, 0) - DateTime.Now).TotalSeconds;
        // The logged delay is checked against the test's own count to that time, with 5 seconds of
        // slack.
        Assert.InRange(int.Parse(Regex.Match(Log, "scheduleLocalNotification .* in (\\d+) s, appWall").Groups[1].Value), seconds - 5, seconds);
        Assert.EndsWith("Chartboost.CacheInterstitial\nstate: 0\n", Log);
        AssertPlaying(BasicState.ST_IDLE, "idle");
        Assert.False(zombie.StopButton.active);

        // Without the paid flag these buttons do nothing, so the state stays idle.
        Do("click DuckHunt", "click FirstFly");
        Assert.Equal(BasicState.ST_IDLE, State);
        // The more-apps page is cached a little after launch, and "cboost" is then set to 1;
        // LaunchProcessTests relies on this flag for the interstitial on a second launch.
        Do("wait 0.1");
        Assert.EndsWith("Chartboost.CacheMoreApps\n", Log);
        Assert.Equal(1, PlayerPrefs.GetInt("cboost"));
    }

    [Fact]
    public void PaidFlagUnlocksTheButtonsAndDropsTheBanner()
    {
        // The paid flag is set before Launch so that startup sees it: no MoPub banner, and the
        // locked buttons play.
        PlayerPrefs.SetInt("addanims", 1);
        Launch();
        Assert.DoesNotContain("MoPub", Log);
        Do("click DuckHunt");
        AssertPlaying(BasicState.ST_DUCKHUNT, "duck_hunt");
        // The 2.1 s wait lets duck_hunt end before FirstFly is clicked, because clicks are ignored
        // until idle.
        Do("wait 2.1", "click FirstFly");
        AssertPlaying(BasicState.ST_FIRSTFLY, "first_fly");
        Assert.Contains("logEvent DuckHunt\n", Log);
    }

    [Fact]
    public void IdleLooksAroundAfterWholeSeconds()
    {
        Launch();
        // Steps of 0.034 s, about 30 frames a second, until idle hands over to another state.
        while (State == BasicState.ST_IDLE)
            Do("wait 0.034");
        // The countdown is checked the frame after it runs out.
        Assert.InRange(Time.time, 7f, 15.1f);
        // For example, a 9 s countdown runs out in frame 265 at 9.01 s and is seen at 9.044 s, so
        // 9.044 % 1 = 0.044.
        Assert.InRange(Time.time % 1f, 0f, 0.15f);
        AssertPlaying(BasicState.ST_ACTION, "looking");
        Do("wait 2.1");
        AssertPlaying(BasicState.ST_IDLE, "idle");
    }

    [Fact]
    public void TickleNeedsADragOfOver50Pixels()
    {
        Launch();
        // 560 to 610 is a 50 pixel drag and starts nothing; 611 is 51 pixels and starts the tickle
        // while the finger is still down.
        Do("press 240 560", "move 240 610", "release");
        Assert.Equal(BasicState.ST_IDLE, State);
        Do("press 240 560", "move 240 611");
        AssertPlaying(BasicState.ST_ITCH, "itchi");
        Do("release", "wait 2.1");
        Assert.Equal(BasicState.ST_IDLE, State);
    }

    [Fact]
    public void SlapsNeedADragOver20PixelsTheirWayAndSometimesAnger()
    {
        Launch();
        // Each drag ends exactly 20 pixels from its press in its slap direction (140 to 160, 340
        // to 320), and the detours do not count, so neither slap fires.
        Do("press 140 450", "move 100 450", "move 160 450", "release", "press 340 450", "move 360 450", "move 320 450", "release");
        Assert.Equal(BasicState.ST_IDLE, State);

        // 21 pixels to the right from the left side gives the left slap.
        Do("press 140 450", "move 161 450", "release");
        AssertPlaying(BasicState.ST_SLAPLEFT, "slap_from_left");
        // Seed 14 makes the draw after the slap choose anger, which keeps the slap state for
        // another clip.
        UnityEngine.Random.InitState(14);
        Do("wait 2.1");
        AssertPlaying(BasicState.ST_SLAPLEFT, "angry");
        Do("wait 2");
        Assert.Equal(BasicState.ST_IDLE, State);

        // 21 pixels to the left from the right side gives the right slap.
        Do("press 340 450", "move 319 450", "release");
        AssertPlaying(BasicState.ST_SLAPRIGHT, "slap_from_right");
        // Seed 0 makes the same draw return to idle.
        UnityEngine.Random.InitState(0);
        Do("wait 2.1");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.DoesNotContain("logEvent Slap", Log);
    }

    [Fact]
    public void RagdollFollowsTheFingerAndRecovers3SecondsAfterRelease()
    {
        Launch();
        // Pressing the body switches from animation to physics: ragdoll colliders on, rigidbodies
        // dynamic, tools hidden, and the finger's dummy spring-joined to the first rigidbody.
        Do("press 240 300");
        Assert.Equal(BasicState.ST_RAGDOLL, State);
        Assert.False(zombie.model.animation.enabled);
        Assert.True(zombie.RagdollCols[0].enabled);
        Assert.False(zombie.RagdollRBs[0].isKinematic);
        Assert.False(zombie.Tools[0].active || zombie.RagdollActivator.active);
        Assert.Same(zombie.RagdollRBs[0], zombie.dummy.GetComponent<SpringJoint>().connectedBody);

        Do("move 100 120");
        Vector3 dummy = zombie.Cam.WorldToScreenPoint(zombie.dummy.position);
        // The dummy is within 2 pixels of the finger on screen and held at depth 4.95 in world
        // space.
        Assert.Equal(100f, dummy.x, 2f);
        Assert.Equal(120f, dummy.y, 2f);
        Assert.Equal(4.95f, zombie.dummy.position.z, 2f);

        // At 2.9 s after release the dummy is already off but the ragdoll remains; the recovery
        // comes between 2.9 and 3.1 s.
        Do("release", "wait 2.9");
        Assert.False(zombie.dummy.gameObject.active);
        Assert.Equal(BasicState.ST_RAGDOLL, State);
        Do("wait 0.2");
        AssertPlaying(BasicState.ST_IDLE, "idle");
        // Recovery restores every part that the press switched off or on.
        Assert.True(zombie.model.animation.enabled && zombie.Tools[0].active && zombie.RagdollActivator.active);
        Assert.False(zombie.RagdollCols[0].enabled);
        Assert.True(zombie.RagdollRBs[0].isKinematic);
        Assert.Equal(0.253033f, zombie.BonesRoot.localPosition.y);
        // The launch event is removed first, so any other logEvent would mean the ragdoll logged
        // one.
        Assert.DoesNotContain("logEvent", Log.Replace("logEvent Application Loaded", ""));
    }

    [Fact]
    public void RecordListensOnlyFromIdle()
    {
        Launch();
        Do("click Rec");
        // Recording starts with the listening state, and hearing_start turns into hearing_loop
        // after it ends.
        AssertPlaying(BasicState.ST_LISTENING, "hearing_start");
        Assert.True(MusicController.Instance.IsRecording);
        Do("wait 2.1");
        AssertPlaying(BasicState.ST_LISTENING, "hearing_loop");
        Do("click Rec");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.False(MusicController.Instance.IsRecording);
        Assert.Contains("logEvent Record\n", Log);

        // Rec is refused while asleep: the toggle stays unchecked and nothing records.
        Do("click Sleep", "click Rec");
        Assert.Equal(BasicState.ST_SLEEP, State);
        Assert.False(zombie.RecButton.isChecked || MusicController.Instance.IsRecording);
    }

    [Fact]
    public void PlayTalksForAsLongAsTheRecordingAndStopPlayEndsIt()
    {
        Launch();
        // Recording 1.5 s and then Play makes the talk last for the length of that clip.
        Do("click Rec", "wait 1.5", "click Rec", "send Play");
        AssertPlaying(BasicState.ST_TALKING, "talk");
        Assert.False(zombie.PlayButton.active);
        Assert.True(zombie.StopButton.active);
        Assert.Equal(1.5f, MusicController.Instance.Source.clip.length, 1f);
        // The talk is still on at 1.3 s and over at 1.6 s, in line with the 1.5 s clip.
        Do("wait 1.3");
        Assert.Equal(BasicState.ST_TALKING, State);
        Do("wait 0.3");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.True(zombie.PlayButton.active);
        Assert.False(zombie.StopButton.active);
        Assert.Contains("logEvent Play\n", Log);

        // StopPlay ends the talk at once, with no wait, and stops the audio.
        Do("send Play", "send StopPlay");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.True(zombie.PlayButton.active);
        Assert.False(MusicController.Instance.Source.isPlaying);

        // Play is ignored while angry, so the Play button stays shown.
        Do("click Angry", "send Play");
        Assert.Equal(BasicState.ST_ANGRY, State);
        Assert.True(zombie.PlayButton.active);
    }

    [Fact]
    public void SleepLoopsUntilAPressWakesIt()
    {
        Launch();
        Do("click Sleep");
        AssertPlaying(BasicState.ST_SLEEP, "sleep_start");
        Do("wait 2.1");
        AssertPlaying(BasicState.ST_SLEEP, "sleep_loop");
        // A looped sound started during sleep is cut off by the tap that wakes it.
        MusicController.Instance.PlayEffectByNameLooped("harlem_shake");
        Do("press 5 5", "release");
        AssertPlaying(BasicState.ST_SLEEP, "sleep_end");
        Assert.False(MusicController.Instance.Source.isPlaying);
        Do("wait 2.1");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.Contains("logEvent Sleep\n", Log);
    }

    [Fact]
    public void OneShotButtonsPlayTheirClipAndIgnoreClicksUntilIdle()
    {
        Launch();
        // The Angry click arrives while i_dont_want plays and is dropped.
        Do("click IDontWant", "click Angry");
        AssertPlaying(BasicState.ST_IDONTWANT, "i_dont_want");
        Do("wait 2.1", "click Angry");
        AssertPlaying(BasicState.ST_ANGRY, "angry");
        Do("wait 2.1");
        Assert.Equal(BasicState.ST_IDLE, State);
        // The event and the state are logged together under a readable name.
        Assert.Contains("logEvent I dont want\nstate: I dont want\n", Log);
    }

    [Fact]
    public void GangnamLoopsUntilATap()
    {
        Launch();
        Do("click Gangnam");
        AssertPlaying(BasicState.ST_GANGNAM, "gangnam_start");
        // gangnam_start ends within 5 s and gives way to the loop.
        Do("wait 5");
        AssertPlaying(BasicState.ST_GANGNAM, "gangnam_loop");
        // A press alone ends the dance; no release is needed.
        Do("press 5 5");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.Contains("logEvent Gangnam\n", Log);
    }

    [Fact]
    public void HarlemShowsItsEffectWithLoopedSoundUntilATap()
    {
        Launch();
        // The effect object is taken before the click, so its state can be compared after the tap.
        GameObject effect = Harlem.Instance.EffectObjects[0];
        Do("click Harlem", "wait 5");
        AssertPlaying(BasicState.ST_HARLEM, "harlem");
        Assert.True(effect.active);
        AudioSource source = MusicController.Instance.Source;
        Assert.True(source.isPlaying && source.loop);
        Assert.Equal("harlem_shake", source.clip.name);
        Do("press 5 5");
        Assert.Equal(BasicState.ST_IDLE, State);
        Assert.False(effect.active || source.isPlaying);
        Assert.Contains("logEvent Harlem\n", Log);
    }

    [Fact]
    public void BackShowsMoreAppsThenQuitsAndIsTheInterstitialsWhileItIsOpen()
    {
        Launch();
        Do("back");
        Assert.EndsWith("Chartboost.ShowMoreApps\nChartboost.CacheMoreApps\n", Log);
        // The tenth tap opens an interstitial, so the next back closes that interstitial instead
        // of quitting.
        for (int i = 0; i < 10; i++)
            Do("press 5 5", "release");
        Do("back");
        Assert.EndsWith("Chartboost.ShowInterstitial\nChartboost: interstitial closed\n", Log);
        Assert.False(EngineLoop.HasQuit);
        // Only a back with nothing open stops Chartboost, ends the Flurry session and quits.
        Do("back");
        Assert.EndsWith("Chartboost.StopCB\nFlurryAndroid.onEndSession\n", Log);
        Assert.True(EngineLoop.HasQuit);
    }

    [Fact]
    public void PauseEndsTheSessionsAndResumeStartsThemAgain()
    {
        Launch();
        // Pause ends both sessions and resume starts them again, in the same order each way.
        Do("pause", "resume");
        Assert.EndsWith("Chartboost.StopCB\nFlurryAndroid.onEndSession\nChartboost.StartCB\nFlurryAndroid.onStartSession " + IronOriginal.Instance.FlurryID + "\n", Log);
    }

    [Fact]
    public void ChangeTexturePutsTheSkinOnTheModel()
    {
        Launch();
        Do("send ChangeTexture 2");
        // Index 2 of ModelTextures becomes the model material's main texture.
        Assert.Same(zombie.ModelTextures[2], zombie.ModelMR.sharedMaterial.mainTexture);
    }

    [Fact]
    public void EveryTenthTapShowsAnInterstitial()
    {
        Launch();
        // Nineteen taps contain one tenth tap, so there is one interstitial.
        for (int i = 0; i < 19; i++)
            Do("press 5 5", "release");
        Assert.Single(Regex.Matches(Log, "ShowInterstitial"));
        // The twentieth press brings the second interstitial without a release, so the count is
        // made on press.
        Do("press 5 5");
        Assert.Equal(2, Regex.Matches(Log, "ShowInterstitial").Count);
    }
}
