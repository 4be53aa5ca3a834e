/*
 * Prepares Harlem, plays the "harlem" clip and loops the "harlem_shake" effect. A press anywhere
 * on screen then stops the music, finishes Harlem and returns to idle.
 */
using UnityEngine;

public class StateHarlem : BasicState 
{
	public StateHarlem(Zombie target, int id) : base(target, id) 
    {
        Harlem.Instance.Prepare();
        target.model.animation.CrossFade("harlem");
        MusicController.Instance.PlayEffectByNameLooped("harlem_shake");
    }

    public override int Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            MusicController.Instance.StopPlaying();
            Harlem.Instance.Finish();
            return BasicState.ST_IDLE;
        }
        return id;
    }
}
