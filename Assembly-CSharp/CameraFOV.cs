using UnityEngine;

public class CameraFOV : MonoBehaviour 
{
    public Camera cam;

    private Transform fovBone;
    private float fov;
    private float multiplier;

	// Use this for initialization
	void Start () 
    {
        fovBone = transform;
        // The bone's starting height is mapped to a 60 degree field of view, so at height 0.5 the
        // multiplier is 120.
        fov = fovBone.position.y;

        Debug.Log ("FOV: " + fov);
        multiplier = 60f / fov;
    }

    // Update is called once per frame
    void Update()
    {
        // The camera is written to only when the bone height has changed since the last frame.
        if (fov != fovBone.position.y)
        {
            fov = fovBone.position.y;
            cam.fieldOfView = fov * multiplier;
        }
    }
}
