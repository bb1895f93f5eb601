/*
 * Measures fps over windows of 1/updateRate seconds (0.2 s by default) and disables test_subject
 * on a frame where fps is under 30 and time_check exceeds 5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class system_check : MonoBehaviour
	{
	
	public int frameCount;
	public GameObject test_subject;
	public float time_check;
	
	public float dt;
	public float fps;
	public float updateRate ;
	
	public  float time_elapsed;
		
	public system_check ()
	{
		updateRate = 5;
	}
	
	virtual public void Update ()
	{
	
	
	
	
	frameCount++;
	dt += Time.deltaTime;
	
	// time_check grows by a tenth of the running dt every frame, whatever the frame rate, and only
	// Main resets it.
	time_check+= dt/10;
	
	if (dt > 1.0f/updateRate)
	{
	// e.g. 12 frames over 0.21 s gives fps of about 57; subtracting 0.2 instead of zeroing carries
	// the extra 0.01 s into the next window.
	fps = frameCount / dt ;
	frameCount = 0;
	dt -= 1.0f/updateRate;
	
	
		
	}//End of if (dt > 1.0/updateRate)
	
	time_elapsed=0;
	
	if(fps<30)
	{
			time_elapsed+= time_check;
			if (System.Convert.ToDecimal(time_elapsed) > 5)
			{
				test_subject.SetActive(false);			
			}
	}
	else
		time_elapsed=0;
	
	}
	
	public virtual void Main()
    {
        time_check=0;
    }
	}
