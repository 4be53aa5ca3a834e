using UnityEngine;

/// <summary>
/// Both methods are empty, so this component does nothing each frame.
/// </summary>
public class RagdollDrag : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}
