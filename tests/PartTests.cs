/*
 * Builds the engine-facing parts by hand on top of the launched scene, gives them a drag panel or
 * sounds, and advances frames with the same commands as the scene tests. The camera part scales
 * the field of view with a bone's height, and the menu strip sizes its items by their distance
 * from the centre and springs back to an 80-unit step after a release. The audio part plays a
 * named sound once, as a queue, looped or at random from a list. Tests that use random sound
 * choice seed UnityEngine.Random first.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The parts that the scene's animation, drag panel and messages drive: added to the example's
/// scene and run through its frames.
/// </summary>
public class PartTests : SceneTest
{
    [Fact]
    public void CameraFOVMapsTheStartingHeightTo60DegreesAndFollowsIt()
    {
        Launch();
        zombie.Cam.fieldOfView = 45f;
        CameraFOV bone = new GameObject("FovBone").AddComponent<CameraFOV>();
        bone.cam = zombie.Cam;
        bone.transform.position = new Vector3(0f, 0.5f, 0f);
        Do("wait 0.1");
        // At its starting height the bone leaves the 45 that was set alone.
        Assert.Equal(45f, zombie.Cam.fieldOfView);
        bone.transform.position = new Vector3(0f, 0.75f, 0f);
        Do("wait 0.034");
        // 60 × 0.75 / 0.5 = 90 degrees.
        Assert.Equal(90f, zombie.Cam.fieldOfView, 3f);
    }

    [Fact]
    public void MenuStripScalesItemsByDistanceAndSpringsToTheNearestAllowedStep()
    {
        Launch();
        MenuItemResizer strip = new GameObject("Menu").AddComponent<MenuItemResizer>();
        strip.Elements = new Transform[7];
        for (int i = 0; i < strip.Elements.Length; i++)
        {
            strip.Elements[i] = new GameObject("Item" + i).transform;
            strip.Elements[i].gameObject.AddComponent<BoxCollider>();
        }
        Do("wait 0.034");
        // The strip starts two 80-unit steps left, centring item 2 at full size 0.8 with its
        // collider 100 wide.
        Assert.Equal(-160f, strip.transform.localPosition.x);
        Assert.Equal(0.8f, strip.Elements[2].localScale.x, 4f);
        Assert.Equal(0f, strip.Elements[2].localPosition.y);
        Assert.Equal(100f, strip.Elements[2].GetComponent<BoxCollider>().size.x, 3f);
        // Item 1 is 80 units from the centre, so its scale shrinks linearly toward 0.55 over 183.5
        // units.
        Assert.Equal(0.55f + 0.25f * (1f - 80f / 183.5f), strip.Elements[1].localScale.x, 4f);
        Assert.Equal(0.55f, strip.Elements[5].localScale.x, 4f);
        // Item 5 is 240 units away, beyond 183.5, so it is at the minimum scale and lowered by 13.
        Assert.Equal(13f, strip.Elements[5].localPosition.y, 4f);

        strip.transform.localPosition = new Vector3(-3.4f * 80f, 0f, 0f);
        // At 3.4 steps a release springs to step 3 (−240): partway there after 0.1 s and exact
        // after 2 s.
        Do("press 5 5", "release", "wait 0.1");
        Assert.InRange(strip.transform.localPosition.x, -255f, -240.1f);
        Do("wait 2");
        Assert.Equal(-240f, strip.transform.localPosition.x);

        strip.transform.localPosition = new Vector3(-600f, 0f, 0f);
        Do("press 5 5", "release", "wait 2");
        // −600 would be 7.5 steps, but the strip settles at −320, which is step 4.
        Assert.Equal(-320f, strip.transform.localPosition.x);
    }

#pragma warning disable 612
    /// <summary>
    /// Warning 612 is the use of a member marked Obsolete without a message; the audio calls below
    /// use such members.
    /// </summary>
    [Fact]
    public void AudioControllerPlaysNamedSoundsFirstQueuedLoopedOrRandom()
    {
        Launch();
        AudioController sounds = new GameObject("Sounds").AddComponent<AudioController>();
        AudioSource source = sounds.ASource = sounds.gameObject.AddComponent<AudioSource>();
        // 44100 samples at 44100 Hz make each clip one second long.
        AudioClip first = AudioClip.Create("first", 44100, 1, 44100, false), second = AudioClip.Create("second", 44100, 1, 44100, false);
        GameSound voice = new GameSound { Name = "voice", Sounds = { first, second } };
        sounds.GameSounds.Add(voice);

        sounds.Play("voice");
        Do("wait 0.5");
        Assert.Same(first, source.clip);
        // Play plays only the first clip once: it is there at 0.5 s and over by 1.1 s.
        Do("wait 0.6");
        Assert.False(source.isPlaying);

        sounds.PlayQueued("voice");
        // The queue moves to the second clip after the first ends, and everything is over after 2
        // seconds.
        Do("wait 1.1");
        Assert.Same(second, source.clip);
        Do("wait 1");
        Assert.False(source.isPlaying);

        voice.Loop = true;
        sounds.PlayQueued("voice");
        // With Loop set, the queue starts again at the first clip after both have played.
        Do("wait 2.1");
        Assert.True(source.isPlaying);
        Assert.Same(first, source.clip);
        sounds.Stop();
        Do("wait 1.1");
        Assert.False(source.isPlaying);

        sounds.GameSounds.Add(new GameSound { Name = "silent", Loop = true });
        // A looped sound with no clips plays nothing.
        sounds.PlayQueued("silent");
        Do("wait 0.1");
        Assert.False(source.isPlaying);

        UnityEngine.Random.InitState(0);
        sounds.PlayRandom("voice");
        Assert.True(source.isPlaying);
        // The pick uses the stub's System.Random, so seed 0 picks the same index as new
        // System.Random(0).Next(0, 2).
        Assert.Same(voice.Sounds[new System.Random(0).Next(0, 2)], source.clip);
    }
#pragma warning restore 612
}
