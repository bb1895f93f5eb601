/*
 * Whenever the A key goes down, Update stores this object's AudioSource in aud without playing it.
 */
using UnityEngine;

[System.Serializable]
public class mainbody : MonoBehaviour
	{
		public AudioSource aud;
	
	virtual public void start ()
	{
	}
	
	virtual public void Update ()
	{
		if(Input.GetKeyDown(KeyCode.A))
			aud = this.transform.GetComponent<AudioSource>();
	}
	
	public virtual void Main()
    {
        
    }
	}
