/*
 * Plays the attached sound when the engine is held at top rpm for too long. Each frame it reads
 * the touch state from touchclick, the perfect-shift flag and the rpm from NewBehaviourScript. A
 * hold timer runs while up or touch is held and resets on release.
 */
using UnityEngine;


public class enigneblow : MonoBehaviour

{

	public bool local_check_click; // mera touch

	public bool local_shift_check; //perfect_shift

	public GameObject x; // new behaviourscript

	public GameObject mera_touch;

	public float local_rpm_speed;  

	public  bool local_engine_check;    //perfectshift  

	public AudioSource aud;			 

	public float lastgear;

	public float time_elapsed;

	public float z;


	// Use this for initialization

	void Start () 

	{
		aud = this.transform.GetComponent<AudioSource> ();
		
	}

	// Update is called once per frame


	void Update () {



		local_check_click = mera_touch.GetComponent<touchclick>().check_click;

		local_shift_check = (perfect_shift.shift_check);

		local_rpm_speed = x.GetComponent<NewBehaviourScript>().rpm_speed;


	
		// A shift, by key A or perfect shift, restarts the hold timer and adds 0.01 to z.
		if((Input.GetKeyDown (KeyCode.A)||local_shift_check)) 
		
			{		
			time_elapsed = 0;

			z = z+0.01f; 
		}

		
		if(Input.GetKey(KeyCode.UpArrow) || local_check_click==true)

		{
			time_elapsed += Time.deltaTime;

			// The sound fires only between 30 and 31 seconds of holding, at rpm 0.99 or more, and
			// only while the shifts counted in z stay below lastgear.
			if( local_rpm_speed >= 0.99f && time_elapsed>30 && time_elapsed <31 && z<lastgear)
			
			{	

			 
				aud.Play();
				
			    local_engine_check = false;

			}
		}		

		else 
			
		{
		
			time_elapsed = 0;

		}

	}





void Main ()
{
   
local_engine_check=true;
				
lastgear = 0.04f;

}
}
