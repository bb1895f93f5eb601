using UnityEngine;
using UnityEngine.UI;

public class MainMenuButtonScript : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void MainMenu()
    {
        // Loading by name needs a scene called menu in the build settings.
        Application.LoadLevel("menu");
    }

	private string LevelString;

	public void RestartCurrentRace()
    {
		// Reloading the current scene by name resets all of its state.
		Application.LoadLevel(Application.loadedLevelName);
    }
}
