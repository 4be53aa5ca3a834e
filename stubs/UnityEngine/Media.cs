// Stand-in for the game engine's animation, sound and looks (UnityEngine): clips keep only a length
// and play by the clock; the microphone records silence; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
        public bool loop;
    }

    /// <summary>
    /// Plays one named clip at a time; a clip that does not loop stops when its length has run.
    /// </summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        string playing;
        float started;

        public bool isPlaying
        {
            get { return playing != null && (clips[playing].loop || Time.time - started < clips[playing].length); }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        public void CrossFade(string animation)
        {
            if (!clips.ContainsKey(animation))
                throw new KeyNotFoundException("No clip " + animation);
            playing = animation;
            started = Time.time;
        }

        public bool IsPlaying(string name)
        {
            return isPlaying && playing == name;
        }
    }

    public class AudioClip : Object
    {
        float[] data;

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public float length
        {
            get { return (float)samples / frequency; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            Array.Copy(this.data, offsetSamples * channels, data, 0, Math.Min(data.Length, this.data.Length - offsetSamples * channels));
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, this.data, offsetSamples * channels, Math.Min(data.Length, this.data.Length - offsetSamples * channels));
            return true;
        }
    }

    /// <summary>
    /// Plays its clip for the clip's length, or until stopped when it loops.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        float started;

        public bool isPlaying
        {
            get { return playing && (loop || Time.time - started < clip.length); }
        }

        public void Play()
        {
            playing = clip != null;
            started = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    /// <summary>
    /// A device that records silence into its clip for as long as it runs.
    /// </summary>
    public static class Microphone
    {
        static AudioClip recording;
        static float started;

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            started = Time.time;
            return recording;
        }

        public static int GetPosition(string deviceName)
        {
            return recording == null ? 0 : Math.Min(recording.samples, (int)((Time.time - started) * recording.frequency));
        }

        public static void End(string deviceName)
        {
            recording = null;
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
        }
    }

    public class Material : Object
    {
        public Texture2D mainTexture;
    }

    public class SkinnedMeshRenderer : Component
    {
        public Material sharedMaterial;
    }
}
