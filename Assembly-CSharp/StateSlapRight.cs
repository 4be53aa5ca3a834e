/*
 * Works the same way as the left slap but with "slap_from_right". It returns idle once that
 * animation stops, except that a 20% draw first crossfades "angry" and waits for it.
 */
using UnityEngine;

public class StateSlapRight : BasicState {

    enum EPhases
    {
        PHASE_SLAP,
        PHASE_ANGRY
    }

    /// <summary>
    /// This field is left at its default value, PHASE_SLAP, because it is the first enum member and
    /// the constructor never sets it.
    /// </summary>
    EPhases Phase;

    public StateSlapRight(Zombie target, int id): base(target, id) {
        target.model.animation.CrossFade("slap_from_right");
    }

    public override int Update () {
        switch (this.Phase) {
            case EPhases.PHASE_SLAP:
                if (!target.model.animation.isPlaying) {
                    if (Random.value < 0.2f) {
                        target.model.animation.CrossFade("angry");
                        Phase = EPhases.PHASE_ANGRY;
                    } else {
                        return BasicState.ST_IDLE;
                    }
                }
                break;
            case EPhases.PHASE_ANGRY:
                if (!target.model.animation.isPlaying) {
                    return BasicState.ST_IDLE;
                }
                break;
        }

        return id;
    }
}
