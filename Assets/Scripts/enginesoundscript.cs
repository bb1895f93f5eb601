using UnityEngine;

public class enginesoundscript : MonoBehaviour

{

	public GameObject y;           // new behaviourscript
										
	public float 	my_rpm_speed;			

	public AudioSource aud;



	// Use this for initialization

	void Start () 

	{

	}

	// Update is called once per frame

	void Update ()
{
		my_rpm_speed =	y.GetComponent<NewBehaviourScript>().rpm_speed;

		aud = this.transform.GetComponent<AudioSource> ();
		
		// Pitch follows rpm plus one, so rpm 0 gives normal pitch 1.
		aud.pitch = my_rpm_speed + 1;

}

}
