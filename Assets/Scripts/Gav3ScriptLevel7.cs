using UnityEngine;

public class Gav3ScriptLevel7 : MonoBehaviour {

	public GoogleAnalyticsV3 ga;

	// Use this for initialization
	void Start () {
		// Logs this scene under a fixed name once, when the object starts.
		ga.LogScreen("Level 7");
	}
	
	
}
