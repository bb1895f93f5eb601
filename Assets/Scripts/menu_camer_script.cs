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
		
		
		// Moves 2 units along z per frame, so its speed follows the frame rate. Check 1 moves
		// forward, 2 moves back.
		if(check==1)
		
		{
		float x = this.transform.position.z +2;
		Vector3 y = this.transform.position;
			
		y.z = x;
		this.transform.position = y;
			
		}
		
		if(check==2)
			
		{
			float z = this.transform.position.z-2;
			Vector3 a = this.transform.position;
			
			a.z = z;
			this.transform.position = a;
			
		}
		
		
	}
	
	/// <summary>
	/// The trigger named up turns the camera to yaw 180 and reverses it. Down restores yaw 0 and
	/// forward motion.
	/// </summary>
	virtual public void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.name == "up")
		{
			Debug.Log ("yee ha");
			int g = 180;
			
			Vector3 h = this.transform.eulerAngles;
			h.y =g;
			
			this.transform.eulerAngles = h; 
			check=2;
		}
		
		if(col.gameObject.name == "down")
		{
			Debug.Log ("yee ha");
			int i = 0;
			
			Vector3 j = this.transform.eulerAngles;
			j.y =i;
			
			this.transform.eulerAngles = j; 
			check=1;
		}
	}
	
	virtual public void OnGUI ()
	{
		GUI.Label(new Rect(100,100,100,100),"FPS:"+(1/Time.smoothDeltaTime)); 
	}
	
	public virtual void Main()
    {
       
    }
	}
