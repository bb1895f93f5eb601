/*
 * Each frame shows how much saved XP the 300-XP upgrade still lacks; from 300 up the text keeps
 * its last value.
 */
using UnityEngine;
using UnityEngine.UI;
public class RequiredXPTEXT : MonoBehaviour {

	public int TOTAL_XP;
	public GameObject XPTEXT;
	public GameObject Panel;


	void Start ()
	{

	
	}

	void Update ()
	{
		TOTAL_XP = PlayerPrefs.GetInt("TOTAL_XP");
		if (TOTAL_XP < 300)	
		XPTEXT.GetComponent<Text>().text = "You Need "+(300-TOTAL_XP)+" XP More To Upgrade the Rickshaw !";
		

	}
	public void ClosePanel()
	{
		Panel.active = false;

	}

}
