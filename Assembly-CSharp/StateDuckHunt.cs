using UnityEngine;

/// <summary>
/// Plays "duck_hunt" on the model and returns to idle when it ends.
/// </summary>
public class StateDuckHunt : BasicState 
{
	public StateDuckHunt(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("duck_hunt");
    }
}
