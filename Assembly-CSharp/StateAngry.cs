/*
 * Plays the "angry" clip, and the base Update returns to idle afterwards.
 */
using UnityEngine;

public class StateAngry : BasicState 
{
	public StateAngry(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("angry");
    }
}
