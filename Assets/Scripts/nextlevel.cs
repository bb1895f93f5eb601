/*
 * Holds the twenty scene names "1Level" to "20Level", filled in the constructor at indices 0 to
 * 19, so "1Level" is at index 0. LoadScene goes back to level_selsct.
 */
using UnityEngine;

[System.Serializable]
public class nextlevel : MonoBehaviour
	{
		static public int current_level;
		public string[] LEVEL;
		public string next_level;
	
	public nextlevel ()
	{
        LEVEL= new string[]{
"1Level","2Level","3Level","4Level","5Level","6Level","7Level","8Level","9Level","10Level","11Level","12Level","13Level","14Level","15Level","16Level","17Level","18Level","19Level","20Level"
};
	}
	
	virtual public void LoadScene ()
	{
		Application.LoadLevel ("level_selsct");
	}
	
	public virtual void Main()
    {
       
    }
	}
