using UnityEngine;


public class SetMoneyXpToZero : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		if(Input.GetKey("down"))
		{
		// DeleteAll wipes every stored key, then money and XP are written back as explicit zeros.
		PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("MONEY",0);
			PlayerPrefs.SetInt("TOTAL_XP",0);

		}
	
	}
}
