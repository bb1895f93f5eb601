/*
 * Each frame copies the gearbox value from the NewBehaviourScript on X into local_gear_box and
 * logs it.
 */
using UnityEngine;
using UnityEngine.UI;




public class gear_display : MonoBehaviour {


	public GameObject X;
	public float local_gear_box;

	public Image [] gears;
	// Use this for initialization

	void Start ()
	{
	
	}
	

	void Update ()
	{

		local_gear_box = X.GetComponent<NewBehaviourScript>().gearbox;

		Debug.Log("local" + local_gear_box);




			
	}



void Main ()
{
    
}


}
