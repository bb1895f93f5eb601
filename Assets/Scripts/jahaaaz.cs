using UnityEngine;


public class jahaaaz : MonoBehaviour {

public float speed;
// Use this for initialization
void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{  
		// Speed grows by 0.00375 each frame, so motion per frame speeds up over time.
		speed=speed+0.00375f;
		transform.Translate(-speed, 0,0);



	}

	void Main ()
{

    speed=0;
    
}
}
