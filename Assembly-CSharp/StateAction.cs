/*
 * Plays the "looking" clip, and the base Update returns to idle when it ends.
 */
using UnityEngine;

public class StateAction : BasicState 
{
	public StateAction(Zombie target, int id) : base(target, id) 
	{
		DoRandomAction();
    }
    
    private void DoRandomAction()
    {
		target.model.animation.CrossFade("looking");
	}
}
