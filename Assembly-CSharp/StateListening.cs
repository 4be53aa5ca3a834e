/*
 * A three-phase listening animation driven by MusicController.Instance.IsRecording. The
 * "hearing_start" clip plays first, then "hearing_loop" runs while recording continues. When
 * recording stops, "hearing_end" plays and the state returns to idle once that clip finishes.
 */
using UnityEngine;

public class StateListening : BasicState 
{
    private enum EPhases
    {
        PHASE_IN,
        PHASE_LOOP,
        PHASE_OUT
    }

    /// <summary>
    /// Hides BasicState.Phase inside this class.
    /// </summary>
    private EPhases Phase;

	public StateListening(Zombie target, int id) : base(target, id) 
    {
        target.model.animation.CrossFade("hearing_start");
        Phase = EPhases.PHASE_IN;
    }

    public override int Update()
    {
        // Recording that stops during the intro goes straight to idle; once the loop runs, the
        // closing clip plays first.
        if (Phase == EPhases.PHASE_IN && !MusicController.Instance.IsRecording)
        {
            return BasicState.ST_IDLE;
        }

        switch (Phase)
        {
            case EPhases.PHASE_IN :
                if (!target.model.animation.isPlaying)
                {
                    target.model.animation.CrossFade("hearing_loop");
                    Phase = EPhases.PHASE_LOOP;
                }
                break;

            case EPhases.PHASE_LOOP :
                if (!MusicController.Instance.IsRecording)
                {
                    target.model.animation.CrossFade("hearing_end");
                    Phase = EPhases.PHASE_OUT;
                }
                break;

            // Recording no longer matters in this phase; the state waits only for the closing clip
            // to end.
            case EPhases.PHASE_OUT :
                if (!target.model.animation.isPlaying)
                {
                    return BasicState.ST_IDLE;
                }
                break;
        }
        return id;
    }
}
