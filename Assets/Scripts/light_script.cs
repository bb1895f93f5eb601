/*
 * Empty MonoBehaviour: Start, Update and Main all have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class light_script : MonoBehaviour
	{
	
	virtual public void Start ()
	{
	}
	
	virtual public void Update ()
	{
	}
	
	public virtual void Main()
    {
        
    }
	}
