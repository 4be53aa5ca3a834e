/*
 * A named, serializable list of clips that plays either in order or as one random pick through an
 * AudioSource. Play copies Sounds into the queue, remembers the source and starts the first clip.
 * PlayNext is called by the owner whenever the source goes quiet. It dequeues the next clip, or
 * returns false once the queue is empty unless Loop refills it through Play. PlayRandom does not
 * use the queue or src.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class GameSound
{
    public String Name = String.Empty;
    public Boolean Loop;
    public List<AudioClip> Sounds = new List<AudioClip>();

    private Queue<AudioClip> audioQueue = new Queue<AudioClip>();
    private Boolean isEnabled = false;

    private AudioSource src;

    public GameSound Play(AudioSource source)
    {
        // PlayNext uses src, so it must not run before a first Play.
        src = source;
        audioQueue.Clear ();
        Sounds.ForEach(p => { audioQueue.Enqueue(p);});

        PlayNext ();

        // Returned so the caller can keep this group and call PlayNext on it later.
        return this;
    }
    public void PlayRandom(AudioSource source)
    {
        source.Stop ();

        // The integer Range excludes its upper bound, so the index runs from 0 to Count - 1.
        int rand = UnityEngine.Random.Range (0, Sounds.Count);

        source.clip = Sounds [rand];
        source.Play ();
    }

    public Boolean PlayNext()
    {
        if (audioQueue.Count > 0)
        {
            src.Stop ();
            src.clip = audioQueue.Dequeue ();
            src.Play();
            return true;
        }
        else
        {
            if (Loop && Sounds.Count > 0)
            {
                // A looping sound with clips refills its queue from Sounds and starts again from
                // the first clip.
                Play(src);
                return true;
            }
            else
            {
                // This is also reached when Loop is on but Sounds is empty, so a looping empty
                // group still ends.
                return false;
            }
        }
    }

}
