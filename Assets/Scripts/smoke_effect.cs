/*
 * Hides smoke at start. Once the enigneblow component on mera_engine reports local_engine_check
 * false, shows the smoke and spins it, adding 0.005 to r each frame; rotation stops when r reaches
 * 1, 200 frames from 0.
 */
using UnityEngine;

[System.Serializable]
public class smoke_effect : MonoBehaviour
	{
		public GameObject smoke;
		public GameObject mera_engine;
		public float r;
		public bool engine_check;
	
	virtual public void Start ()
	{
		smoke.SetActive(false);
	}
	
	virtual public void Update ()
	{
		engine_check = mera_engine.GetComponent<enigneblow>().local_engine_check;
		
		if(engine_check==false)
		{
		smoke.SetActive(true);
		if(r<1)
		{
		r += 0.005F;
		smoke.transform.Rotate(0, r, 0);
		}
		
		}
	}
	
	public virtual void Main()
    {
        r=0;
    }
	}
