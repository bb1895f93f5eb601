using UnityEngine;

public class Gav3scriptLevelselect : MonoBehaviour {

	public GoogleAnalyticsV3 ga;

	// Use this for initialization
	void Start () {
		// The screen name sent for this scene is WinOrLoseMenu.
		ga.LogScreen ("WinOrLoseMenu");
	}
	
	
}
