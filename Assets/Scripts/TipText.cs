using UnityEngine;
using UnityEngine.UI;

public class TipText : MonoBehaviour {


	public GameObject m;
	public int X;
	public string[] TipsText;


	// Use this for initialization
	void Start ()
	{
		// Random.Range with ints excludes the upper bound, so X is 1 to 4 and index 0 is
		// never shown.
		X =  Random.Range(1,5);
		m.GetComponent<Text>().text = TipsText[X];
	
	}
	
	// Update is called once per frame
	void Update ()
	{


	}

	void Main ()
	{

		// Index 0 is left empty; tips start at 1.
		TipsText = new string[5];
		TipsText[1] = "TIP: Try to earn Xp as well as Money!";  
		TipsText[2] = "TIP: Not Enough Money? Watch the video in store. ";  
		TipsText[3] = "TIP: Try to tap the gear at perfect time to gain more speed!";  
		TipsText[4] = "TIP: 4 Perfect Shifts in consecutive races give you 2 Plugs! ";

	}

}
