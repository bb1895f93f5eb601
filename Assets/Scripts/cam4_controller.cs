using UnityEngine;

public class cam4_controller : MonoBehaviour {

	// Use this for initialization
	public Camera cam4;
	public float x;
	void Start ()
	{
	
		cam4.enabled=true;

	}
	
	// Update is called once per frame
	void Update ()
{

// Each frame j is held, the camera moves 0.1 units toward negative x, with y and z fixed.
if(Input.GetKey("j"))
{
x= x-0.1f;
cam4.transform.position = new Vector3(x, 1, 47.97f);

}

	}


void Main ()
{
    
    x = -17.41f;

}

}
