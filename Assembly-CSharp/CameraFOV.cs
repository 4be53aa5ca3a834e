/*
 * Ties the camera's field of view to this object's height. The height at Start maps to 60 degrees,
 * and later heights scale from it. For example, a start height of 2 gives a multiplier of 30, so a
 * height of 1.5 gives 45.
 */
using UnityEngine;

public class CameraFOV : MonoBehaviour 
{
    public Camera cam;

    private Transform fovBone;
    private float boneHeight;
    private float multiplier;

	// Use this for initialization
	void Start () 
    {
        fovBone = transform;
        boneHeight = fovBone.position.y;

        Debug.Log ("FOV: " + boneHeight);
        multiplier = 60f / boneHeight;
    }

    // Update is called once per frame
    void Update()
    {
        if (boneHeight != fovBone.position.y)
        {
            boneHeight = fovBone.position.y;
            cam.fieldOfView = boneHeight * multiplier;
        }
    }
}
