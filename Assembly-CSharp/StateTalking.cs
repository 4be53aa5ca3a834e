/*
 * Plays the talk animation until the music source stops. It then shows the play button, hides the
 * stop button and returns idle.
 */
using UnityEngine;

public class StateTalking : BasicState {

    public StateTalking(Zombie target, int id): base(target, id) {
        Talking();
    }

    public override int Update () {
        if (!MusicController.Instance.Source.isPlaying) {
            Zombie.Instance.PlayButton.SetActiveRecursively(true);
            Zombie.Instance.StopButton.SetActiveRecursively(false);
            return BasicState.ST_IDLE;
        }

        return id;
    }

    void Talking()
    {
        target.model.animation.CrossFade("talk");
    }
}
