/*
 * Moves the camera back and forth along z. check = 1 adds 2 units each frame and check = 2
 * subtracts 2; triggers named "up" and "down" flip the direction and turn the camera to 180 or 0
 * degrees about y.
 */
using UnityEngine;

[System.Serializable]
public class menu_camer_script : MonoBehaviour
	{
		public int check;
	
	virtual public void Start ()
	{
check=1;
	}
	
	virtual public void Update ()
	{
		
		
		if(check==1)
		
		{
		// The step is per frame, not scaled by deltaTime, so the speed follows the frame rate.
		Vector3 position = this.transform.position;
			
		position.z += 2;
		this.transform.position = position;
			
		}
		
		if(check==2)
			
		{
			Vector3 position = this.transform.position;
			
			position.z -= 2;
			this.transform.position = position;
			
		}
		
		
	}
	
	virtual public void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.name == "up")
		{
			Debug.Log ("yee ha");
			Vector3 angles = this.transform.eulerAngles;
			angles.y =180;
			
			this.transform.eulerAngles = angles; 
			check=2;
		}
		
		if(col.gameObject.name == "down")
		{
			Debug.Log ("yee ha");
			Vector3 angles = this.transform.eulerAngles;
			angles.y =0;
			
			this.transform.eulerAngles = angles; 
			check=1;
		}
	}
	
	virtual public void OnGUI ()
	{
		// 1/smoothDeltaTime gives frames per second, e.g. 0.02 s per frame shows 50.
		GUI.Label(new Rect(100,100,100,100),"FPS:"+(1/Time.smoothDeltaTime)); 
	}
	
	public virtual void Main()
    {
       
    }
	}
