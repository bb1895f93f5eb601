using UnityEngine;
public class UpgradedRickshawScript : MonoBehaviour {


	public int EnginePower;
	public int plugs;
	public object UpGradedEngineSpeed;
	public GameObject CongratsPanel;
	public GameObject NeedPlugsPanel;
	public GameObject RequiredXpPanel;
	public int TOTAL_XP;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.B))
		{
			PlayerPrefs.SetInt("UpGradedEngineSpeed",0);
			Debug.Log("Rickshaw DownGraded");
		}
	
		TOTAL_XP = PlayerPrefs.GetInt("TOTAL_XP");
		 
	}

	/// <summary>
	/// EnginePower rises by 20 only when the upgrade is made.
	/// </summary>
	public void UpgradeEngine()
	{
		plugs = PlayerPrefs.GetInt("PLUGS");
		if(plugs>=10)
		{
			// TOTAL_XP is refreshed in Update; 300 XP is enough here.
			if(TOTAL_XP>=300)
			{
				
				plugs = plugs - 10;
				PlayerPrefs.SetInt("PLUGS",plugs);
				EnginePower = PlayerPrefs.GetInt("EnginePower");
				EnginePower += 20;
				PlayerPrefs.SetInt("EnginePower",EnginePower);
				UpGradedEngineSpeed = 1.7f;
				// Convert.ToInt32 rounds 1.7 to 2 before storing.
				PlayerPrefs.SetInt("UpGradedEngineSpeed",System.Convert.ToInt32(UpGradedEngineSpeed));

				CongratsPanel.active =true;
			}


			else
				RequiredXpPanel.active =true;




		}

		else 
		{
			NeedPlugsPanel.active =true;
		}
	}

}
