/*
 * Lets the player drag the ragdolled zombie with the mouse, and returns it to idle after three
 * seconds without dragging. The constructor hides the tools. A left click on the zombie mask
 * attaches the dummy's SpringJoint to the hit rigidbody. While the button is held, the dummy
 * follows the cursor on the plane mask. Release disables the dummy again.
 */
using UnityEngine;

public class StateRagdoll : BasicState {

    /// <summary>
    /// Seconds left before recovery. It is reset to 3 on every frame spent scrolling, so only 3
    /// unbroken seconds without dragging end the state.
    /// </summary>
    float timeToDeactivate = 3.0f;

    public StateRagdoll(Zombie target, int id): base(target, id) {
        target.Tools.ForEach(p => p.SetActiveRecursively(false));
    }

    public override int Update() {
        RaycastHit hit;

        if(Input.GetMouseButtonDown(0))	{
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 10000f, Zombie.Instance.ZombieMask)) {
                target.dummy.position = hit.point;
                target.dummy.GetComponent<SpringJoint>().connectedBody = hit.rigidbody;
                target.dummy.gameObject.SetActiveRecursively(true);
                target.isScrolling = true;
            }
        }

        if(Input.GetMouseButtonUp(0)) {
            target.dummy.gameObject.SetActiveRecursively(false);
            target.isScrolling = false;
        }

        if (target.isScrolling) {
            timeToDeactivate = 3.0f;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // This uses the plane mask rather than the zombie mask, so the dummy follows the
            // cursor across that surface instead of the body it is pulling.
            if (Physics.Raycast(ray, out hit, 10000f, Zombie.Instance.PlaneMask)) {
                target.dummy.position = hit.point;
            }
        } else {
            timeToDeactivate -= Time.deltaTime;
            if (timeToDeactivate <= 0f) {
                target.Tools.ForEach(p => p.SetActiveRecursively(true));
                // Returning idle hands control back; the tools are re-enabled first so they
                // reappear with the recovered pose.
                target.Ragdoll();
                return BasicState.ST_IDLE;
            }
        }

        return id;
    }
}
