using UnityEngine;

/// <summary>
/// Holds a panel and a flag that are set in the Inspector.
/// </summary>
public class VideoMoneyGainedScript : MonoBehaviour {
    
    public GameObject VideoMoneyPanel;

    public bool VideoMoneybool;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ClosePanel()
    {
        VideoMoneyPanel.SetActive(false);
    }
}
