using UnityEngine;

public class Gav3Scriptlevel4 : MonoBehaviour {

	public GoogleAnalyticsV3 ga;

	// Use this for initialization
	void Start () {
		// Uses the same screen name as GAL4, so both are logged as one screen.
		ga.LogScreen ("Level 4");
	}
	
	
}
