/*
 * Reports the story-slides screen, opening an analytics session only in the first second.
 */
using UnityEngine;

public class AnalyticsMainMenu : MonoBehaviour {

	public GoogleAnalyticsV3 ga;

	// Use this for initialization
	void Start ()
    {
        if(Time.time<1)
        {
            ga.StartSession();
        }
		ga.LogScreen("Story Slides");
	}
	
	
}
