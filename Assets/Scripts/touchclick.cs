/*
 * Holds shared static input flags. PauseCheck, flipped by pause, sets Time.timeScale every frame
 * (1 running, 0 paused) and gates trafficscript's movement. check_complete sets check_click and
 * check_half and check_mate clear it; Update copies it into static HighLite, and check_mate also
 * sets FIRSTGEARCHECK.
 */
using UnityEngine;

[System.Serializable]
public class touchclick : MonoBehaviour
	{
static public bool PauseCheck;
		public bool check_click;

		static public bool HighLite;

	static public bool FIRSTGEARCHECK;
		public int x;
	
	virtual public void Start ()
	{
		PauseCheck=true;
		FIRSTGEARCHECK = false;
	}
	
	virtual public void Update ()
	{
		HighLite = check_click;
		if(PauseCheck==true)
		Time.timeScale=1;
		
		
		if(!PauseCheck)
		Time.timeScale=0;
	}
	
	virtual public void check_mate ()
	{
		FIRSTGEARCHECK = true;
		check_click = false;
	}
	
	virtual public void check_complete ()
	{
		
		check_click = true ;
	}
	
	virtual public void check_half ()
	{
		check_click = false;
	}
		

	
	virtual public void pause ()
	{
		
		if(PauseCheck == true)
		{
		PauseCheck=false;
				Debug.Log("paused");
				
		}
		
		else
		if(!PauseCheck)
		{
			PauseCheck=true;
			Debug.Log ("played");
			
			
		}
		 
	}
	
	public virtual void Main()
    {
        PauseCheck=true;
       check_click=false;
		 x=0;
    }
	}
