/*
 * shift_click sets the static shift_check flag, which shift_sound also reads; Update logs it each
 * frame while it is true, and Main clears it.
 */
using UnityEngine;

[System.Serializable]
public class perfect_shift : MonoBehaviour
	{
		static public bool shift_check;
	
	virtual public void Start ()
	{
	}
	
	virtual public void Update ()
	{
		
		
		if(shift_check==true)
			
		{
			Debug.Log ("shift"+shift_check);
			
		}
	}
	
	virtual public void shift_click ()
	{
		shift_check = true;
	}
	
	public virtual void Main()
    {
        shift_check= false;
    }
	}
