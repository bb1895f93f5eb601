using UnityEngine;
using System;
[System.Serializable]
public class PlugButtonCloseScript : MonoBehaviour {

    public GameObject PlugPanel;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Clears the stored WaitingCheck flag before hiding the panel.
    /// </summary>
    public void ClosePlugPanel()
    {
        Debug.Log("Close the panel");
        PlayerPrefs.SetInt("WaitingCheck", 0);
        PlugPanel.active = false;
    }
}
