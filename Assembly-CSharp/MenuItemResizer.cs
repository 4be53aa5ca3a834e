/*
 * Lays out a sideways-scrolling menu strip. Each frame, every element's scale, height and collider
 * size come from its distance to the centre. On mouse release, the strip springs to the nearest
 * whole step.
 */
using UnityEngine;

public class MenuItemResizer : MonoBehaviour 
{
    public Transform[] Elements;

    public float MaxPos = 183.5f;
    public float Step = 80f;

    private int elemLength;
    private Transform tr;

	// Use this for initialization
	void Start () 
    {
        elemLength = Elements.Length;
	    tr = transform;
        // Starts with element 2 at the centre, since its offset is -2 * Step + 2 * Step = 0.
        tr.localPosition = new Vector3(-2f * Step, 0f, 0f);
	}
	
	// Update is called once per frame
	void Update () 
    {
        for (int i = 0; i < elemLength; i++)
        {
            // At the centre shift is 1, and at MaxPos it is 0. Lerp clamps t to 0..1, so farther
            // items stay at scale 0.55. With x = -160 and Step 80, element 0 is 160 away, giving
            // shift 0.128 and scale 0.582.
            float shift = 1f - (Mathf.Abs(tr.localPosition.x + i * Step) / MaxPos);

            float scale = Mathf.Lerp(0.55f, 0.8f, shift);
            float yPos = Mathf.Lerp(13, 0, shift);
            
            Elements[i].localScale = new Vector3(scale, scale, scale);
            Elements[i].localPosition = new Vector3(Elements[i].localPosition.x, yPos, 0f);
            // Dividing by scale keeps the collider's on-screen area about 80 by 80, whatever the
            // element's size.
            Elements[i].GetComponent<BoxCollider>().size = new Vector3(80f / scale, 80f / scale, 0f);
        }
        
        if (Input.GetMouseButtonUp(0))
        {
            // For 6 elements the step index is clamped to -3..-2. With x = -205, -205 / 80 = -2.56
            // rounds to -3, so the target is -240.
            float target = Mathf.Clamp(Mathf.RoundToInt(tr.localPosition.x / Step), -elemLength + 3, -2) * Step;
            SpringPosition sp = SpringPosition.Begin(gameObject, new Vector3(target, 0f, 0f), 13.0f);
            sp.ignoreTimeScale = true;
            sp.worldSpace = false;
        }
	}
}
