/*
 * Plays the left slap animation and waits for it to finish. It then either ends at once or, with a
 * 20% chance, plays an angry animation and ends when that one finishes. Phase is never set in the
 * constructor, so it starts at its default, PHASE_SLAP.
 */
using UnityEngine;

public class StateSlapLeft : BasicState {

    enum EPhases
    {
        PHASE_SLAP,
        PHASE_ANGRY
    }

    EPhases Phase;

    public StateSlapLeft(Zombie target, int id): base(target, id) {
        target.model.animation.CrossFade("slap_from_left");
    }

    public override int Update () {
        switch (this.Phase) {
            case EPhases.PHASE_SLAP:
                if (!target.model.animation.isPlaying) {
                    // Random.value lies in [0, 1], so roughly one finished slap in five goes on to
                    // the angry phase.
                    if (Random.value < 0.2f) {
                        target.model.animation.CrossFade("angry");
                        Phase = EPhases.PHASE_ANGRY;
                    } else {
                        // Returning idle ends the state; any other result keeps this state's id.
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
