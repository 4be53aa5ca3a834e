/*
 * Plays the "itchi" clip, and the base Update returns to idle afterwards.
 */
using UnityEngine;

public class StateItch : BasicState 
{
	public StateItch(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("itchi");
	}
}
