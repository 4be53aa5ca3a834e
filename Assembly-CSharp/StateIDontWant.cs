/*
 * Plays "i_dont_want", and the base Update returns to idle afterwards.
 */
using UnityEngine;

public class StateIDontWant : BasicState 
{
	public StateIDontWant(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("i_dont_want");
    }
}
