/*
 * Runs sleep in three phases. "sleep_start" plays to its end, then "sleep_loop" holds until the
 * left mouse button is down. That click stops the music and plays "sleep_end", and when
 * "sleep_end" finishes the state returns idle.
 */
using UnityEngine;

public class StateSleep : BasicState {

    public enum EPhases {
        PHASE_IN,
        PHASE_OUT,
        PHASE_IDLE
    }

    EPhases Phase;

    public StateSleep(Zombie target, int id): base(target, id) {
        this.Phase = EPhases.PHASE_IN;
        target.model.animation.CrossFade("sleep_start");
    }

    public override int Update () {
        switch (this.Phase) {
            case EPhases.PHASE_IN:
                if (!target.model.animation.isPlaying) {
                    Phase = EPhases.PHASE_IDLE;
                    target.model.animation.CrossFade("sleep_loop");
                }
                break;

            case EPhases.PHASE_IDLE:
                // GetMouseButton stays true on every frame the button is held. Moving to PHASE_OUT
                // makes this branch run only once.
                if (Input.GetMouseButton(0)) {
                    MusicController.Instance.StopPlaying();
                    Phase = EPhases.PHASE_OUT;
                    target.model.animation.CrossFade("sleep_end");
                }
                break;

            case EPhases.PHASE_OUT:
                if (!target.model.animation.isPlaying) {
                    return BasicState.ST_IDLE;
                }
                break;
        }
        return id;
    }

}
