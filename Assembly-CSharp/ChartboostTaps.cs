using UnityEngine;

public class ChartboostTaps : MonoBehaviour 
{
    private int taps;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Counts presses of the primary button anywhere, not only on the character.
            taps++;

            // Every tenth press shows an interstitial and the count starts over.
            if(taps >= 10)
            {
                taps = 0;
                Chartboost.ShowInterstitial();
            }
        }
	}
}
