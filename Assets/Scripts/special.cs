/*
 * Keeps its own copy of the per-level economy tables and, each frame, copies the finisher's x flag
 * from FINISH_CHECK into local_x. Main fills the fee and XP tables for slots 1 to 20 and resets
 * the balance to 200 and XP to 10. Start is empty, and Update reads no table, saves nothing and
 * never acts on local_x, so money and XP never change in this class.
 */
using System;

[System.Serializable]

public class special : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject FINISH_CHECK;
	
	public int local_x;
	public int local_y;
	
	public int i;
	public int j; //for level selection
	
	/// <summary>
	/// This array is zero-based, unlike the 21-slot tables below: "1Level" sits at index 0. So
	/// level n's name is LEVEL[n-1], while its fees and XP are at slot n.
	/// </summary>
	public String[] LEVEL=new String[]{"1Level","2Level","3Level","4Level","5Level","6Level","7Level","8Level","9Level","10Level","11Level","12Level","13Level","14Level","15Level","16Level","17Level","18Level","19Level","20Level"};
		
	
	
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
		
	} 
	
	
	public virtual void Update ()
	{
		// FINISH_CHECK must be assigned and must carry a finisher component, or this line throws
		// on every frame; local_y is never refreshed here.
		local_x=FINISH_CHECK.GetComponent<finisher>().x;
	} 
	
	
	public virtual void Main ()
	{
		
		i=1; j=1; //for level selector
		
		
		TOTAL_XP=10;
		
		MONEY=200;
		
		WINING_FEE=new int [21];
			// Level 1 pays 400 here, so with its 200 entry fee a win nets 200.
			WINING_FEE[1]=400;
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
			// Slot 0 is filled only in ENTRY_FEE; every other table leaves slot 0 at zero.
			ENTRY_FEE[0]=200;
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
		
	
		XP_REQUIRED=new int[21];
		// The thresholds climb from 10 to 9268, and the starting TOTAL_XP of 10 already meets
		// level 1's threshold.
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
