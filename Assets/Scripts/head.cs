using UnityEngine;

public class head : MonoBehaviour {

	public float x;
	// Use this for initialization
	void Start () 
	{
	
	}

	// Update is called once per frame

	void Update ()
	{

x=x+0.001f;

	// Above 0.399 the increment is undone, so the turn stops speeding up there.
	if(x>0.399f)
		{

			x= x-0.001f;

			this.transform.Rotate(0,x,0);
		}

	
	this.transform.Rotate(0,x,0);

	}

void Main ()
{

x=0;
}

}
