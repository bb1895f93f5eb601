using System;

[System.Serializable]

public class mainscript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject FINISH_CHECK;
	public int IndexOfLoadedLevel;
	
	public int local_x;
	public int local_y;
	
	public bool GameFinish;
	
	public int i;
	public int j; //for level selection
	public bool OneTimeCheck;
	public string[] LEVEL;
	
	public int TOTAL_XP;
	public int MONEY;
	
	//chose nice number with numbers like 5,6,7,8,9
	
	public int[] WINING_FEE; //prize money you earn by winning a level
	public int[] ENTRY_FEE;  //fee you pay to play a level
	
	public int RICKSHAW_LEVEL;  //1 is default value
	public int RICKSHAW_update; //update RICKSHAW by using prize money
	public int[] XP_EARNED;     //xp you earn by winning a level
	public int[] XP_REQUIRED;
	
	public bool WINS;
	
	public virtual void Start ()
	{
		
		
		OneTimeCheck=true;
		
		// Slots 1 to 20 are scanned and slot 0 is never filled; on a match, i stays at the matched
		// slot and Update uses it as the level index.
		for(i=1;i<=20;i++)
		{
			if(LEVEL[i]==UnityEngine.Application.loadedLevelName)
			{
				IndexOfLoadedLevel=i;
				
				// The matched index is saved so other scenes can read which level was loaded.
				UnityEngine.PlayerPrefs.SetInt ("IndexOfLoadedLevel",IndexOfLoadedLevel);
				
				break;
			}
			 
		}
	}
	


	
	public virtual void  Update (){
		
		// Holding the key resets both balances on every frame it is down, not just once.
		if (UnityEngine.Input.GetKey("down"))
        {
			MONEY=0; UnityEngine.PlayerPrefs.SetInt ("MONEY", MONEY);  //deletes data
			TOTAL_XP=0; UnityEngine.PlayerPrefs.SetInt ("TOTAL_XP", TOTAL_XP); 
		}
		
		
		// x and y come from the finisher component on FINISH_CHECK; 1 in x means a win and 1 in y
		// means a loss.
		local_x=FINISH_CHECK.GetComponent<finisher>().x;
		local_y=FINISH_CHECK.GetComponent<finisher>().y;
		
		// OneTimeCheck lets a finished run settle only once, though x stays 1 on later frames.
		if(local_x==1 && OneTimeCheck==true)
		{
		
			// The saved balance is the base, so the stored value carries earnings across sessions;
			// with none saved yet, the Main default of 200 is the base.
			MONEY=UnityEngine.PlayerPrefs.GetInt("MONEY",MONEY);
			// The net gain is the prize minus the fee, for example level 1 gives 500 - 200 = +300.
			MONEY=MONEY+WINING_FEE[i]-ENTRY_FEE[i];
			UnityEngine.PlayerPrefs.SetInt ("MONEY", MONEY);
			
			TOTAL_XP=UnityEngine.PlayerPrefs.GetInt("TOTAL_XP",TOTAL_XP);
			// At level 1, the starting 10 XP plus 12 gives 22.
			TOTAL_XP=TOTAL_XP+XP_EARNED[i];
			
			UnityEngine.PlayerPrefs.SetInt ("TOTAL_XP", TOTAL_XP);
			
			OneTimeCheck=false;
			GameFinish=true;
		}
		
		if(local_y==1 && OneTimeCheck==true)
		{
			UnityEngine.Debug.Log("lost");
			
			MONEY=UnityEngine.PlayerPrefs.GetInt("MONEY",MONEY);
			// A loss only takes the entry fee, for example level 1 costs 200.
			MONEY=MONEY-ENTRY_FEE[i];
			UnityEngine.PlayerPrefs.SetInt ("MONEY", MONEY);
			OneTimeCheck=false;
			GameFinish=true;
		}
		
		// Money never stays below zero; the floor is also saved, so the stored value matches.
		if(MONEY<0)
		{
			MONEY=0;
			UnityEngine.PlayerPrefs.SetInt("MONEY",MONEY);
		}
				
			
				
	}
 	
	/// <summary>
	/// All tables hold 21 entries indexed by level 1 to 20, and slot 0 is left at zero.
	/// </summary>
	public virtual void Main ()
	{
		GameFinish=false;
		
		i=1; j=1; //for level selector
		
		OneTimeCheck=true;
		
		LEVEL=new String[21];
		LEVEL[1]="1Level";
		LEVEL[2]="2Level";
		LEVEL[3]="3Level";
		LEVEL[4]="4Level";
		LEVEL[5]="5Level";
		LEVEL[6]="6Level";
		LEVEL[7]="7Level";
		LEVEL[8]="8Level";
		LEVEL[9]="9Level";
		LEVEL[10]="10Level";
		LEVEL[11]="11Level";
		LEVEL[12]="12Level";
		LEVEL[13]="13Level";
		LEVEL[14]="14Level";
		LEVEL[15]="15Level";
		LEVEL[16]="16Level";
		LEVEL[17]="17Level";
		LEVEL[18]="18Level";
		LEVEL[19]="19Level";
		LEVEL[20]="20Level";
		
		// These are the starting values shown before any saved balance is read.
		TOTAL_XP=10;
		
		MONEY=200;
		
		WINING_FEE=new int [21];
			WINING_FEE[1]=500;
			WINING_FEE[2]=600; //3 for agent
			WINING_FEE[3]=1500;
			WINING_FEE[4]=2400;
			WINING_FEE[5]=5000; //rickshaw
			WINING_FEE[6]=6000;
			WINING_FEE[7]=10000; //auto
			WINING_FEE[8]=30000;
			WINING_FEE[9]=45000;
			WINING_FEE[10]=100000; //car
			WINING_FEE[11]=100000;
			WINING_FEE[12]=150000;
			WINING_FEE[13]=300000; //ola
			WINING_FEE[14]=360000;
			WINING_FEE[15]=600000;
			WINING_FEE[16]=620000; //bmw
			WINING_FEE[17]=800000;
			WINING_FEE[18]=1350000;
			WINING_FEE[19]=1500000; //bmw
			WINING_FEE[20]=2000000;
			 
		ENTRY_FEE=new int[21];
			ENTRY_FEE[1]=200;
			ENTRY_FEE[2]=300;
			ENTRY_FEE[3]=500;
			ENTRY_FEE[4]=800;
			ENTRY_FEE[5]=1500;
			ENTRY_FEE[6]=2500;
			ENTRY_FEE[7]=5000;
			ENTRY_FEE[8]=10000;
			ENTRY_FEE[9]=15000;

			ENTRY_FEE[10]=25000; //cars 
			ENTRY_FEE[11]=50000;
			ENTRY_FEE[12]=75000;
			ENTRY_FEE[13]=100000;
			ENTRY_FEE[14]=120000;
			ENTRY_FEE[15]=150000; //cars
			ENTRY_FEE[16]=310000; //bmw
			ENTRY_FEE[17]=400000;
			ENTRY_FEE[18]=450000;
			ENTRY_FEE[19]=500000; //bmw
			ENTRY_FEE[20]=500000; 
		
		RICKSHAW_LEVEL=1;
		
		XP_EARNED=new int[21];
		XP_EARNED[1]=12;
		XP_EARNED[2]=14;
		XP_EARNED[3]=20;
		XP_EARNED[4]=25;
		XP_EARNED[5]=30;
		XP_EARNED[6]=36;
		XP_EARNED[7]=42;
		XP_EARNED[8]=50;
		XP_EARNED[9]=60;
		XP_EARNED[10]=72;
		XP_EARNED[11]=87;
		XP_EARNED[12]=110;
		XP_EARNED[13]=135;
		XP_EARNED[14]=170;
		XP_EARNED[15]=220;
		XP_EARNED[16]=290;
		XP_EARNED[17]=400;
		XP_EARNED[18]=550;
		XP_EARNED[19]=850;
		XP_EARNED[20]=1000;
		
	
		// This is the running XP total for each level, and each step grows with the XP earned.
		XP_REQUIRED=new int[21];
		XP_REQUIRED[1]=10;
		XP_REQUIRED[2]=20;
		XP_REQUIRED[3]=30;
		XP_REQUIRED[4]=70;
		XP_REQUIRED[5]=120;
		XP_REQUIRED[6]=180;
		XP_REQUIRED[7]=252;
		XP_REQUIRED[8]=336;
		XP_REQUIRED[9]=436;
		XP_REQUIRED[10]=616;
		XP_REQUIRED[11]=832;
		XP_REQUIRED[12]=1093;
		XP_REQUIRED[13]=1423;
		XP_REQUIRED[14]=1828;
		XP_REQUIRED[15]=2338;
		XP_REQUIRED[16]=2998;
		XP_REQUIRED[17]=3868;
		XP_REQUIRED[18]=5068;
		XP_REQUIRED[19]=6718;
		XP_REQUIRED[20]=9268;
		 
		
		
		



	}  
}    
