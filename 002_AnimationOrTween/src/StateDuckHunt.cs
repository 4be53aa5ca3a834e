using UnityEngine;

/// <summary>
/// Plays "duck_hunt" on the character's own object rather than its model, and returns to idle when
/// it ends.
/// </summary>
public class StateDuckHunt : BasicState 
{
	public StateDuckHunt(Zombie target, int id) : base(target, id) 
    {
        target.animation.CrossFade("duck_hunt");
    }
}
