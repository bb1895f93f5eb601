using UnityEngine;

public class Gav3ScriptallLevel : MonoBehaviour {

	public GoogleAnalyticsV3 ga;

	// Use this for initialization
	void Start () {
		// Uses the loaded scene's own name, so one script serves any level.
		ga.LogScreen (Application.loadedLevelName);
	}
	
	
}
