/*
 * A two-phase dance. The start clip plays through first, then the loop clip runs until the next
 * mouse press anywhere on screen. That press stops the music and returns to idle.
 */
using UnityEngine;

public class StateGangnam : BasicState 
{
    private enum EPhases
    {
        PHASE_IN,
        PHASE_LOOP
    }

    /// <summary>
    /// Hides the public BasicState.Phase inside this class.
    /// </summary>
    private EPhases Phase;

	public StateGangnam(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("gangnam_start");
        Phase = EPhases.PHASE_IN;
    }

    public override int Update()
    {
        switch (Phase)
        {
            case EPhases.PHASE_IN :
                if (!target.model.animation.isPlaying)
                {
                    target.model.animation.CrossFade("gangnam_loop");
                    Phase = EPhases.PHASE_LOOP;
                }
                break;

            case EPhases.PHASE_LOOP :
                // No raycast is made here, so a press anywhere ends the loop.
                if (Input.GetMouseButtonDown(0))
                {
                    MusicController.Instance.StopPlaying();
                    return BasicState.ST_IDLE;
                }
                break;
        }
        return id;
    }
}
