/*
 * Turns the object by -1.5 degrees about y each frame, so the spin rate follows the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class rickshaw_rotate : MonoBehaviour
	{
	
	virtual public void Start ()
	{
	}
	
	virtual public void Update ()
	{
		this.transform.Rotate(0, -1.5F, 0);
	}
	
	public virtual void Main()
    {
        
    }
	}
