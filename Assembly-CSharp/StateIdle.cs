/*
 * The resting state. It plays "idle" and counts down a random delay before switching to ST_ACTION.
 * A press that hits a named activator collider on the zombie mask either switches to ragdoll at
 * once or arms a gesture flag. Dragging while the button is held then turns an armed flag into an
 * itch or slap state.
 */
using UnityEngine;

public class StateIdle : BasicState 
{ 
    const float TIME_BEFORE_ACTION = 7f;
	
	private float beforeAction;
    private Vector3 OldMouse;

    private bool itchClicked;
    private bool leftSlapClicked;
    private bool rightSlapClicked;

	public StateIdle(Zombie target, int id) : base(target, id) 
	{
        // The integer Range excludes 16, so the delay is a whole number of seconds from 7 to 15.
        beforeAction = Random.Range(7, 16);
		target.model.animation.CrossFade("idle");
    }
    
	public override int Update()
	{
		// Checked before the decrement, so ST_ACTION is returned on the frame after the timer
		// reaches zero.
		if (beforeAction <= 0f) 
        {
			return BasicState.ST_ACTION;
		}
		
		beforeAction -= Time.deltaTime;

        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000.0f, Zombie.Instance.ZombieMask))
        {
            Debug.Log(hit.transform.name);

            if (hit.transform.name == "TickleActivator")
            {
                OldMouse = Input.mousePosition;
                itchClicked = true;
            }

            if (hit.transform.name == "RagdollActivator")
            {
                // The second, longer raycast places the dummy at the hit point and links its
                // SpringJoint to the body that was hit. ST_RAGDOLL is returned even if that
                // raycast misses.
                target.Ragdoll();

                RaycastHit hit1;
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1, 10000.0f, Zombie.Instance.ZombieMask))
                {
                    target.dummy.position = hit1.point;
                    target.dummy.GetComponent<SpringJoint>().connectedBody = hit1.rigidbody;

                    target.dummy.gameObject.SetActiveRecursively(true);
                }

                target.isScrolling = true;

                return BasicState.ST_RAGDOLL;
            }

            if (hit.transform.name == "LeftSlapActivator")
            {
                OldMouse = Input.mousePosition;
                leftSlapClicked = true;
            }

            if (hit.transform.name == "RightSlapActivator")
            {
                OldMouse = Input.mousePosition;
                rightSlapClicked = true;
            }
        }

        // A flag is cleared only when its transition fires, so it stays armed across releases
        // until this state is replaced.
        if (Input.GetMouseButton(0))
        {
            // Itch needs the pointer to move more than 50 pixels in any direction from the press.
            if (itchClicked && Vector3.Distance(OldMouse, Input.mousePosition) > 50f)
            {
                itchClicked = false;
                return BasicState.ST_ITCH;
            }

            if (leftSlapClicked)
            {
                // Left slap needs a drag to the right of more than 20 pixels: pressed at x = 300,
                // reaching x = 325 gives 300 - 325 = -25, which is below -20.
                if (OldMouse.x - Input.mousePosition.x < -20f)
                {
                    leftSlapClicked = false;
                    return BasicState.ST_SLAPLEFT;
                }
            } 

            if (rightSlapClicked)
            {
                // Right slap needs a drag to the left of more than 20 pixels.
                if (OldMouse.x - Input.mousePosition.x > 20f)
                {
                    rightSlapClicked = false;
                    return BasicState.ST_SLAPRIGHT;
                }
            }
        }

		return id;
    }
}
