/*
 * Plays named groups of clips through the one AudioSource, either once, as a random pick, or as a
 * queue. PlayQueued keeps the group that GameSound.Play returns and sets isEnabled. Update then
 * calls PlayNext each time the source goes silent, until PlayNext returns false. Stop clears the
 * flag before halting the source, so Update does not start the next clip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Obsolete]
public class AudioController : MonoBehaviour
{
    private GameSound curSounds;
    private Boolean isEnabled;
    public List<GameSound> GameSounds = new List<GameSound>();
    public AudioSource ASource;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isEnabled && !ASource.isPlaying)
        {
            if (curSounds != null)
            {
                isEnabled = curSounds.PlayNext();
                Debug.Log(isEnabled);
            }
            else
            {
                isEnabled = false;
            }
        }
    }

    public void PlayQueued(String soundName)
    {
        // List.Find returns null when no GameSound has this name, so the Play call that follows
        // would throw.
        curSounds =
            GameSounds.Find(p => p.Name == soundName)
                      .Play (ASource);

        isEnabled = true;
    }

    public void Play(String soundName)
    {
        GameSounds.Find(p => p.Name == soundName).Play (ASource);
    }

    public void PlayRandom(String soundName)
    {
        GameSounds.Find(p => p.Name == soundName).PlayRandom (ASource);
    }

    public void Stop()
    {
        isEnabled = false;
        ASource.Stop();
    }
}
