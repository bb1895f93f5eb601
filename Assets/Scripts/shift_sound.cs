/*
 * Plays the attached AudioSource when A is pressed or NewBehaviourScript.ShiftSound is set, but
 * only while x is below lastgear.
 */
using UnityEngine;

[System.Serializable]
public class shift_sound : MonoBehaviour
	{
		public bool local_shift_check;
		public AudioSource aud;
		public GameObject mera_touch;
public float lastgear;

public float x;

	virtual public void Start ()
	{
		
		x=0;
		aud = this.transform.GetComponent<AudioSource>();
	}
	
	virtual public void Update ()
	{
		local_shift_check =  perfect_shift.shift_check ;
		
		// Each play adds 0.01 to x, so with Main's lastgear of 0.03 the sound plays about three
		// times. While ShiftSound stays true it plays on every frame until that limit.
		if((Input.GetKeyDown(KeyCode.A) || NewBehaviourScript.ShiftSound ) && x < lastgear )
		{
x+=0.01f;

		aud.Play();
		}
	}
	
	public virtual void Main()
    {
        lastgear=0.03f;
        x=0;
    }
	}
