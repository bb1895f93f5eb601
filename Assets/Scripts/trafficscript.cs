/*
 * Moves a traffic vehicle forward along its local z each frame while touchclick.PauseCheck is
 * true, scaled by speed and a per-level SpeedFactor. While the NewBehaviourScript on mera_paused
 * reports local_paused true, speed grows each frame. Trigger walls tagged Wall_Return_Right or
 * Wall_Return_Left turn it to face y = 0 and set col_state to 1.
 */
using UnityEngine;

[System.Serializable]
public class trafficscript : MonoBehaviour
	{
		public float speed;
		public float i;
		
		public bool local_paused;
		public GameObject mera_paused;
		public int col_state;
		
		public int state;
		
		public int PLAYING=1;
		public int IndexOfLoadedLevel;
		public string NameOfTheLevel;
		public int SpeedFactor;
		
	virtual public void Start ()
	{
		
		IndexOfLoadedLevel = PlayerPrefs.GetInt("IndexOfLoadedLevel");
		// Integer division: a stored index from 0 to 6 gives 0 and from 7 to 13 gives 1, e.g. 15
		// gives 2.
		IndexOfLoadedLevel = IndexOfLoadedLevel / 7;
		
		NameOfTheLevel = Application.loadedLevelName;
		Debug.Log ("NameOfTheLevel "+NameOfTheLevel);
		// Scenes 7Level through 20Level get SpeedFactor 3; any other scene name, including 1Level
		// to 6Level, gets 2.
		if(NameOfTheLevel == "7Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "8Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "9Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "10Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "11Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "12Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "13Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "14Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "15Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "16Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "17Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "18Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "19Level")
			SpeedFactor=3;
		else if(NameOfTheLevel == "20Level")
			SpeedFactor=3;
		else
			SpeedFactor=2;
	
	}
	
	virtual public void Update ()
	{
		
		if(touchclick.PauseCheck)
			
		{
		// Distance per frame is 100 × deltaTime × 2.3 × speed × SpeedFactor; e.g. speed 0.01,
		// factor 3 and deltaTime 0.02 give 0.138 units. With speed 0, as Main sets it, the vehicle
		// stays still until speed rises.
		this.transform.Translate(0,0,100*Time.deltaTime*2.3f*speed*SpeedFactor );
			
			local_paused =  mera_paused.GetComponent<NewBehaviourScript>().local_paused;
			
			
			if(local_paused==true)
			{
			
			// The increase is per frame, so it follows the frame rate: at 60 fps speed rises by
			// about 0.026 each second.
			speed += 0.00043f;
			
			
			if(col_state == 0)
			
			{
				
			}
			if(col_state == 1)
			{
				
			}
			
			
			}
			
		}
	}
	
	virtual public void OnTriggerEnter (Collider col)
	{

		
			// Both wall tags set the same yaw of 0, so either wall turns the vehicle the same way.
			if(col.gameObject.tag == "Wall_Return_Right")
			{
			
				Vector3 angles = this.transform.eulerAngles;
				angles.y =0;
			
				this.transform.eulerAngles = angles; 
				col_state=1;
			}
			
			if(col.gameObject.tag == "Wall_Return_Left")
			{
			
				Vector3 angles = this.transform.eulerAngles;
				angles.y =0;
			
				this.transform.eulerAngles = angles; 
				col_state=1;
			}
	}	
	
	public virtual void Main()
    {
        speed=0;
			 i=0;
    }
	}
