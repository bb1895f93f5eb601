/*
 * Drives the object from the arrow keys. Holding up raises speed, releasing lets it fall, and the
 * object moves along its local x by twice the speed each frame.
 */
using UnityEngine;
public class carScript : MonoBehaviour 
{     

	public float speed;

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update () 
		{
		if(Input.GetKey("up"))
			{
			// Speed climbs in 0.01 steps until it reaches 1. Released, it drops 0.05 per frame, so
			// 0.03 becomes -0.02 and then 0 on the next frame.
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

			

		this.transform.Translate(2*speed,0,0);

		}

void Main ()
{

        
}	
}
