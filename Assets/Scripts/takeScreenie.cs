/*
 * While space is held, saves a screenshot every frame at 8x resolution, named with a counter:
 * FIRSTFIRSTSIGHT0.png, then FIRSTFIRSTSIGHT1.png, and so on.
 */
using UnityEngine;

[System.Serializable]
public class takeScreenie : MonoBehaviour
	{
		public int img;
	
	virtual public void Start ()
	{
		img=0;
	}
	
	virtual public void Update ()
	{
		if(Input.GetKey("space"))
		{
		Debug.Log (img);
		Application.CaptureScreenshot("FIRSTFIRSTSIGHT"+img+".png",8) ;
		img++;
		}
	}
	
	public virtual void Main()
    {
        
    }
	}
