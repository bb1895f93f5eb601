/*
 * Sets the race result by which object first enters this trigger. Interior means a win and BODY a
 * loss. The text is set and WinOrLose is saved as 1 or 2. After two seconds the coroutine loads
 * Winmenu.
 */
using UnityEngine;
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine.UI;
public class finisher : MonoBehaviour {

public int x;
public int y;
 
public int state;

public int WinOrLoseCheck;
public GameObject WinOrLoseText;



	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator OnTriggerEnter(Collider col){
	
	
		// x and y lock out the other result once one side arrives, including during the two-second
		// wait.
		if(y != 1 && col.gameObject.name == "Interior")
		{

		WinOrLoseText.GetComponent<Text>().text = "You Won";
		WinOrLoseCheck = 1;
		PlayerPrefs.SetInt("WinOrLose", WinOrLoseCheck);

		x = 1;


		yield return new WaitForSeconds(2);

		state = 2;
		if(state==2)  Application.LoadLevel("Winmenu");
	}


		if(x != 1 && col.gameObject.name == "BODY")
	{

		WinOrLoseText.GetComponent<Text>().text = "You Lost";
		WinOrLoseCheck = 2;
		PlayerPrefs.SetInt("WinOrLose", WinOrLoseCheck);

		y = 1;

		yield return new WaitForSeconds(2);

			state = 1;
		if(state==1)  Application.LoadLevel("Winmenu");


	}


		
	}




void Main ()
{
  
	x=0;
	y=0;
state = 0; 

}

}
