/*
 * Same controls as the x-moving car, but the object advances along its local z. Entering any
 * trigger sends it back to z = -190 while x and y stay.
 */
using UnityEngine;

public class carScript1 : MonoBehaviour

{     

public float speed;


	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()

	{
		if(Input.GetKey("up"))
		{
			if(speed < 1)

				speed+=0.01f;
		}

		else if (speed>0)

			speed-=0.05f;

		else speed=0;

		if(Input.GetKey("right"))
		{
			Vector3 position = this.transform.position;
			position.x += 0.2f;
			this.transform.position = position;

		}

		if(Input.GetKey("left"))
		{
			Vector3 position = this.transform.position;
			position.x -= 0.2f;
			this.transform.position = position;
		}

		this.transform.Translate(0,0,2*speed);
	}


/// <summary>
/// Speed is left untouched, so after the jump the object keeps moving at the speed it had.
/// </summary>
void OnTriggerEnter(Collider col)
	{
		Vector3 position = this.transform.position;
		position.z = -190;
		this.transform.position = position;

	}	
}
