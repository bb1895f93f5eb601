/*
 * Empty MonoBehaviour; its Main has no body.
 */
using UnityEngine;

[System.Serializable]
public class sys_check : MonoBehaviour
	{
	
	public virtual void Main()
    {
        
    }
	}
