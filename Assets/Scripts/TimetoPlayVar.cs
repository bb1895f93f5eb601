/*
 * On first launch the missing key reads as 0, so FirstCheck is stored as 1 for later runs.
 */
using UnityEngine;

public class TimetoPlayVar : MonoBehaviour {

	public int FirstCheck;
	public bool TimetoPlayCheck;


	void Start () 
	{
		FirstCheck = PlayerPrefs.GetInt("FirstCheck");
		if(FirstCheck == 0)
		{
			PlayerPrefs.SetInt("FirstCheck",1);
		}

		if(FirstCheck == 1)
		{

		}

	}

	// Update is called once per frame
	void Update ()
	{




	}
}
