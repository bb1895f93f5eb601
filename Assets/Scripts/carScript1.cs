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
			float temp=this.transform.position.x+0.2f;
			Vector3 dummy = this.transform.position;
			dummy.x = temp;
			this.transform.position = dummy;

		}

		if(Input.GetKey("left"))
		{
			float temp1=this.transform.position.x-0.2f;
			Vector3 dummy1 = this.transform.position;
			dummy1.x = temp1;
			this.transform.position = dummy1;
		}

		// This car moves along its local z axis instead.
		this.transform.Translate(0,0,2*speed);
	}


/// <summary>
/// Any trigger contact sends the car back to z = -190, keeping x and y.
/// </summary>
void OnTriggerEnter(Collider col)
	{
		int temp=-190;
		Vector3 dummy = this.transform.position;
		dummy.z = temp;
		this.transform.position = dummy;

	}	
}
