/*
 * At Start, copies MONEY and TOTAL_XP from the mainscript component on Progress into local fields;
 * Main instead sets them to 200 money and 10 XP.
 */
using UnityEngine;

[System.Serializable]
public class main_script_controller : MonoBehaviour
	{
		public GameObject Progress;
		public int LOCAL_TOTAL_XP;
		public int LOCAL_MONEY;
	
	virtual public void Start ()
	{
		LOCAL_MONEY= Progress.GetComponent<mainscript>().MONEY;
		LOCAL_TOTAL_XP= Progress.GetComponent<mainscript>().TOTAL_XP;
	}
	
	virtual public void Update ()
	{
	}
	
	public virtual void Main()
    {
        LOCAL_TOTAL_XP= 10; LOCAL_MONEY = 200;
    }
	}
