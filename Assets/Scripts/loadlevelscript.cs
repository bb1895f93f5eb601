/*
 * Handles the win/lose screen and menu buttons. Start reads saved progress from PlayerPrefs and,
 * outside the menu and level_selsct scenes, hides the win and lose panels. Each button handler
 * first plays the click sound, then changes scene, shows the plug or store panel, or shares
 * progress through an Android intent. Leaving the Winmenu scene also raises the
 * InterstitialAdDemo.showAdd flag before the load. Main fills the level, fee and XP tables,
 * indexed from 1, and seeds the starting money and XP.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadlevelscript : MonoBehaviour
	{
	[System.NonSerialized]
	static public bool GAV3WinOrLoseCheck;

	
	public GameObject WinPanel;
		public GameObject WinText;
        public GameObject XPText;
        public GameObject LosePanel;
		public GameObject LoseText;
	public GameObject XPWINTEXt;
		public GameObject PlugsText;
		public int Plugs;
		public int IndexOfLoadedLevel;
		public int LevelWinMoney;
		public AudioSource WinSound;
		public AudioSource LoseSound;
		public AudioSource ButtonClickSound;
		public bool PlugsCheck;
		public GameObject StoreCanvas;
		public GameObject StorePanel;
		public GameObject PlugPanel;
		public float StoreTimer;
		public bool StoreOff;
		public int TimesOfPerfectShiftCounts;
		/// <summary>
		/// Main builds LEVEL, WINING_FEE, ENTRY_FEE, XP_EARNED and XP_REQUIRED with 21 slots and
		/// fills only slots 1 to 20, so slot 0 stays empty.
		/// </summary>
		public string[] LEVEL;
		public int TOTAL_XP;
		public int MONEY;
		public int[] WINING_FEE;
		public int[] ENTRY_FEE;
		public int RICKSHAW_LEVEL;
		public int RICKSHAW_update;
		public int[] XP_EARNED;
		public int[] XP_REQUIRED;
		/// <summary>
		/// Holds 1 after a win, read from the WinOrLose pref; ClosePanelBuuton plays WinSound only
		/// when it is 1, then resets it to 0.
		/// </summary>
		public int LocalWinOrLose;
		public int first_time;
		public GameObject Money;
		public GameObject XP;
		public bool y;
		public int x;

	virtual public void Start ()
	{
		
		
		PlugsCheck=false;
	 Time.timeScale=1;
		LocalWinOrLose=0;
		// Read before the scene check, so money and XP are seeded in memory in every scene, but
		// only non-menu scenes write first_time back.
		first_time = PlayerPrefs.GetInt("first_time");
			// Only when the stored first_time is 1 are money and XP seeded (200 and 10), and
			// first_time is moved to 2.
			if(first_time==1)
			{
				MONEY = 200;
                TOTAL_XP = 10;


                first_time=2;
			}

		if(Application.loadedLevelName !="level_selsct" &&   Application.loadedLevelName !="menu" )
			{
				
				PlayerPrefs.SetInt("first_time",first_time);
				
			IndexOfLoadedLevel = PlayerPrefs.GetInt("IndexOfLoadedLevel");
                WinPanel.active = false;
                LosePanel.active = false;
                LocalWinOrLose = PlayerPrefs.GetInt("WinOrLose");
			
				
		
		}
	
	
			
	}
	
	virtual public void ClosePanelBuuton ()
	{
		ButtonClickSound.GetComponent<AudioSource>().Play ();
        WinPanel.active = false;
        LosePanel.active = false;
		if(LocalWinOrLose==1)
		WinSound.GetComponent<AudioSource>().Play ();
	// Cleared so that pressing the close button again does not replay the win sound.
	LocalWinOrLose=0;
	}
	
	virtual public void LoadScene ()
	{
		x=1;
		ButtonClickSound.GetComponent<AudioSource>().Play ();
		
		// StartCoroutine returns at the coroutine's first yield, so the level_selsct load below is
		// issued in this same call, not after the two-second wait.
		if(Application.loadedLevelName == "Winmenu")
		{
		InterstitialAdDemo.showAdd=true;
		
		StartCoroutine( BlockWait());
		
		
		}
		
		
		Application.LoadLevel ("level_selsct");
	}
	
	virtual public void replay ()
	{
		ButtonClickSound.GetComponent<AudioSource>().Play ();
	
		int waitingCheck1 = PlayerPrefs.GetInt("WaitingCheck1");
		// Any stored WaitingCheck1 other than 1 replays at once, e.g. IndexOfLoadedLevel 5 loads
		// scene "5Level". A value of 1 shows PlugPanel instead and stores 1 under the WaitingCheck
		// key.
		if(waitingCheck1 != 1)
			{
		string levelName = IndexOfLoadedLevel + "Level";
	
		if(Application.loadedLevelName == "Winmenu")
			{
				InterstitialAdDemo.showAdd=true;
				
				StartCoroutine( BlockWait());
			}
		Application.LoadLevel (levelName);
		
		
		}
		else
			{
			PlugPanel.active = true;
			PlayerPrefs.SetInt("WaitingCheck",1);
			Debug.Log ("show waiting panel");
			}
		
	}
	
	virtual public void menu ()
	{
		ButtonClickSound.GetComponent<AudioSource>().Play ();
		if(Application.loadedLevelName == "Winmenu")
		{
		InterstitialAdDemo.showAdd=true;
		
		StartCoroutine( BlockWait());
		
		
		}
		Application.LoadLevel ("menu");
	}
		
	virtual public void quit ()
	{
		ButtonClickSound.GetComponent<AudioSource>().Play ();
		
		
		Application.Quit ();
	}
	
	virtual public void StoreClose ()
	{
		ButtonClickSound.GetComponent<AudioSource>().Play ();
	
		// The store is closed by an animation, not by deactivating it; the close time goes into
		// StoreTimer and StoreOff is set.
		StorePanel.GetComponent<Animator>().Play("StorePanelClose");
		StoreTimer=Time.time  ;
		StoreOff=true;
	}
	
	virtual public void Share ()
	{
		ButtonClickSound.GetComponent<AudioSource>().Play ();
		
      // Reloads MONEY and TOTAL_XP from PlayerPrefs so the shared text uses the saved totals
      // rather than this component's fields. These Java bridge calls only work in the Android
      // player.
      MONEY =  PlayerPrefs.GetInt("MONEY");
      TOTAL_XP = PlayerPrefs.GetInt("TOTAL_XP");
        var intentClass = new AndroidJavaClass("android.content.Intent");
			var intentObject = new AndroidJavaObject("android.content.Intent");
			// Builds an ACTION_SEND text/plain intent with a subject and a message that includes
			// the money and XP, then has the current Unity activity start it.
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>(
				"putExtra",
				intentClass.GetStatic<string>("EXTRA_SUBJECT"),
				"Ashiq Rickshay Wala");
			intentObject.Call<AndroidJavaObject>(
				"putExtra",
				intentClass.GetStatic<string>("EXTRA_TEXT"),
               "I have won $"+MONEY+" and earned "+TOTAL_XP+" XP points . Just a few more races and I'll be rich. Play Ashiq Rickshay Wala now! http://play.example/rickshaw"
            + "");
					
			var unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			var currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
					
		    currentActivity.Call("startActivity", intentObject);
	}
	
	virtual public IEnumerator  BlockWait ()
	{
		
		yield return new WaitForSeconds (2);
	}
    public virtual void Main()
    {


        // With 21 slots, level n reads slot n; e.g. level 5 has ENTRY_FEE[5] = 1500, WINING_FEE[5]
        // = 5000, XP_EARNED[5] = 30 and XP_REQUIRED[5] = 120.
        LEVEL = new string[21];
        LEVEL[1]="1Level";
		// After the tables, first_time is saved as 1 and money and XP are set to 200 and 10.
		// first_time then becomes 2 only in memory, so the stored value stays 1 until Start runs
		// in a level scene.
		LEVEL[2]="2Level"; LEVEL[3]="3Level"; LEVEL[4]="4Level"; LEVEL[5]="5Level"; LEVEL[6]="6Level"; LEVEL[7]="7Level"; LEVEL[8]="8Level"; LEVEL[9]="9Level"; LEVEL[10]="10Level"; LEVEL[11]="11Level"; LEVEL[12]="12Level"; LEVEL[13]="13Level"; LEVEL[14]="14Level"; LEVEL[15]="15Level"; LEVEL[16]="16Level"; LEVEL[17]="17Level"; LEVEL[18]="18Level"; LEVEL[19]="19Level"; LEVEL[20]="20Level"; TOTAL_XP= 10; MONEY= 200; WINING_FEE = new int[21]; WINING_FEE[1]=500; WINING_FEE[2]=600; WINING_FEE[3]=1500; WINING_FEE[4]=2400; WINING_FEE[5]=5000; WINING_FEE[6]=6000; WINING_FEE[7]=10000; WINING_FEE[8]=30000; WINING_FEE[9]=45000; WINING_FEE[10]=100000; WINING_FEE[11]=100000; WINING_FEE[12]=150000; WINING_FEE[13]=300000; WINING_FEE[14]=360000; WINING_FEE[15]=600000; WINING_FEE[16]=620000; WINING_FEE[17]=800000; WINING_FEE[18]=1350000; WINING_FEE[19]=1500000; WINING_FEE[20]=2000000; ENTRY_FEE = new int[21]; ENTRY_FEE[1]=200; ENTRY_FEE[2]=300; ENTRY_FEE[3]=500; ENTRY_FEE[4]=800; ENTRY_FEE[5]=1500; ENTRY_FEE[6]=2500; ENTRY_FEE[7]=5000; ENTRY_FEE[8]=10000; ENTRY_FEE[9]=15000; ENTRY_FEE[10]=25000; ENTRY_FEE[11]=50000; ENTRY_FEE[12]=75000; ENTRY_FEE[13]=100000; ENTRY_FEE[14]=120000; ENTRY_FEE[15]=150000; ENTRY_FEE[16]=310000; ENTRY_FEE[17]=400000; ENTRY_FEE[18]=450000; ENTRY_FEE[19]=500000; ENTRY_FEE[20]=500000; RICKSHAW_LEVEL= 1; XP_EARNED = new int[21]; XP_EARNED[1]=12; XP_EARNED[2]=14; XP_EARNED[3]=20; XP_EARNED[4]=25; XP_EARNED[5]=30; XP_EARNED[6]=36; XP_EARNED[7]=42; XP_EARNED[8]=50; XP_EARNED[9]=60; XP_EARNED[10]=72; XP_EARNED[11]=87; XP_EARNED[12]=110; XP_EARNED[13]=135; XP_EARNED[14]=170; XP_EARNED[15]=220; XP_EARNED[16]=290; XP_EARNED[17]=400; XP_EARNED[18]=550; XP_EARNED[19]=850; XP_EARNED[20]=1000; XP_REQUIRED = new int[21]; XP_REQUIRED[1]=10; XP_REQUIRED[2]=20; XP_REQUIRED[3]=30; XP_REQUIRED[4]=70; XP_REQUIRED[5]=120; XP_REQUIRED[6]=180; XP_REQUIRED[7]=252; XP_REQUIRED[8]=336; XP_REQUIRED[9]=436; XP_REQUIRED[10]=616; XP_REQUIRED[11]=832; XP_REQUIRED[12]=1093; XP_REQUIRED[13]=1423; XP_REQUIRED[14]=1828; XP_REQUIRED[15]=2338; XP_REQUIRED[16]=2998; XP_REQUIRED[17]=3868; XP_REQUIRED[18]=5068; XP_REQUIRED[19]=6718; XP_REQUIRED[20]=9268; first_time= 1; PlayerPrefs.SetInt("first_time",first_time); MONEY= 200; TOTAL_XP= 10; first_time= 2; y= true;
        }
	}
