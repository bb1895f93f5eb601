/*
 * Each press bumps the counter before checking it, so odd counts show cam3 and even counts show
 * cam1, with cam2 kept off.
 */
using UnityEngine;

public class backcamerascript : MonoBehaviour

{

public int c;
public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void bonClick ()


	{
	c++;
		if(c%2==0)
		{
	
			cam1.enabled=true;
			cam2.enabled=false;
			cam3.enabled=false;

		}

	
		else{
				cam1.enabled=false;
				cam2.enabled=false;
				cam3.enabled=true;
			 }	
	}

void Main ()
{
 
c = 0;    
		}


}
