/*
 * Alternates cam1 and cam2 on each click by the parity of a counter, keeping cam3 off.
 */
using UnityEngine;

public class camerascript : MonoBehaviour

{

public int c;
public Camera cam1;
	public Camera cam2;
	public Camera cam3;

void Start ()
	{
	
	}

public void onClick ()
{
  
  
   // The parity is checked before the increment, so with c even the next click shows cam1.
   if(c%2==0)
   {

   		cam1.enabled=true;
   		cam2.enabled=false;
   		cam3.enabled=false;
        c++;

   }

   else   {
   			cam1.enabled=false;
		  	cam2.enabled=true;
		   	cam3.enabled=false;
		  	c++;
	      }	
   
  
 }

void Main ()
	{
        c = 2;         
		}


}
