/*
 * Plays "first_fly" once, and the base Update returns to idle afterwards.
 */
using UnityEngine;

public class StateFirstFly : BasicState 
{
	public StateFirstFly(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("first_fly");
    }
}
