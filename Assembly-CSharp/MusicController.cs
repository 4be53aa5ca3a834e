using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Records from the microphone, plays the recording back and plays looped effects, all on
/// one source.
/// </summary>
public class MusicController : MonoBehaviour
{
	const int RECORD_SECONDS = 60;
	const int FREQUENCY = 44100;

	// Единственный инстанс
	public static MusicController Instance = null;

	public AudioSource Source;
	public List<AudioClip> Effects = new List<AudioClip>();

	public bool IsRecording { get; private set; }

	private AudioClip microphoneClip;
	private AudioClip recorded;

	void Awake()
	{
		Instance = this;
	}

	public void StartRecording()
	{
		microphoneClip = Microphone.Start(null, false, RECORD_SECONDS, FREQUENCY);
		IsRecording = true;
	}

	public void StopRecording()
	{
		// Only the samples taken so far are kept, so playback lasts as long as the recording did.
		int samples = Microphone.GetPosition(null);
		Microphone.End(null);
		IsRecording = false;

		float[] data = new float[samples * microphoneClip.channels];
		microphoneClip.GetData(data, 0);
		recorded = AudioClip.Create("recorded", samples, microphoneClip.channels, FREQUENCY, false);
		recorded.SetData(data, 0);
	}

	public void PlayRecording()
	{
		Play(recorded, false);
	}

	public void PlayEffectByNameLooped(string name)
	{
		Play(Effects.Find(p => p.name == name), true);
	}

	public void StopPlaying()
	{
		Source.Stop();
	}

	void Play(AudioClip clip, bool loop)
	{
		Source.Stop();
		Source.clip = clip;
		Source.loop = loop;
		Source.Play();
	}
}
