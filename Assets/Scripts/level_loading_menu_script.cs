/*
 * Drives a twenty-race select menu whose progress is kept in PlayerPrefs under MONEY, TOTAL_XP,
 * RACESCOUNT, WaitingCheck1, and the per-race keys LocksCheck[n] and Locks[n].active. Start hides
 * the padlocks of races already unlocked. Update rereads money and XP into fields every frame and
 * animates each padlock whose fee and XP threshold are met. A padlock button calls
 * LockChecklevelN, which tests those cached values and stores both unlock keys. A race button
 * calls Level_N, which checks the unlock flag, funds, XP and the waiting flag, then animates the
 * fee; 0.8 s later LoadLevelDelayN counts the race and loads scene "NLevel".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class level_loading_menu_script : MonoBehaviour {


	/// <summary>
	/// Shown instead of loading a race whenever WC1 equals 1; every Level_N method activates it in
	/// its waiting branch.
	/// </summary>
	public GameObject PlugPanel;

	/// <summary>
	/// Receives the "You need X money and Y Xp !" message from any race or padlock button that
	/// fails its check.
	/// </summary>
	public GameObject error_text;
	/// <summary>
	/// Plays "popdown" to show an error and "popup" from the popup method; both clip names must
	/// exist on its Animation component.
	/// </summary>
	public GameObject error_panel;
	/// <summary>
	/// Hidden in Start, then shown and moved upward by ShowDeductedMoney just before a paid race
	/// loads.
	/// </summary>
	public GameObject DeductedMoneyText;
	/// <summary>
	/// Hidden in Start and shown just before a race scene loads; nothing in this script hides it
	/// again, because the scene change follows.
	/// </summary>
	public GameObject LoadingPanel;
	/// <summary>
	/// LockText and UnlockText both receive the same "Race N" label from OpenLock.
	/// </summary>
	public GameObject LockText;
	public AudioSource ClickSound;
	public GameObject UnlockText;
	public AudioSource LockSound;
	public AudioSource UnLockSound;
	/// <summary>
	/// Copy of the PlayerPrefs value WaitingCheck1, refreshed every Update. When it equals 1, every
	/// race button opens PlugPanel instead of loading. The race methods therefore depend on at
	/// least one Update having run.
	/// </summary>
	public int WC1 ;
	public int i;
	public int j;
	/// <summary>
	/// Race counter loaded in Start. Each race load adds one and saves it immediately, so the total
	/// survives the scene change.
	/// </summary>
	public int RacesCount;
	public string[] LEVEL = new string[20]{"1Level", "2Level", "3Level", "4Level", "5Level","6Level",
		 "7Level", "8Level","9Level","10Level","11Level","12Level","13Level","14Level","15Level","16Level",
		 "17Level","18Level","19Level","20Level"};
		 /// <summary>
		 /// TOTAL_XP and MONEY cache the PlayerPrefs values. LockChecklevelN tests these fields
		 /// without rereading them, so they are only as fresh as the last Update.
		 /// </summary>
		 public int TOTAL_XP;
		public int MONEY;
	/// <summary>
	/// In-memory unlock flag per race number, sized to 21 by Main. Each Level_N syncs its slot from
	/// the LocksCheck[n] key before checking it.
	/// </summary>
	public bool[] LocksCheck;
	/// <summary>
	/// Padlock objects indexed by race number. Only slots 2 to 20 are touched, so the array needs
	/// at least 21 entries or Start and Update throw.
	/// </summary>
	public GameObject[] Locks;
	public int[] WINING_FEE ;
	/// <summary>
	/// Entry fee per race number, indexed 1 to 20. It is both the money threshold and the figure
	/// ShowDeductedMoney displays.
	/// </summary>
	public int[] ENTRY_FEE;
	public int RICKSHAW_LEVEL;
	public int RICKSHAW_update;
	public int[] XP_EARNED;
	/// <summary>
	/// Minimum TOTAL_XP per race number. XP is only compared against it, never spent.
	/// </summary>
	public int[] XP_REQUIRED;
	public bool WINS;
	public GameObject LockImage;
	public GameObject UnlockImage;
	/// <summary>
	/// Scratch values for Start: the built key and the integer read back for it.
	/// </summary>
	public string LockS;
	public int LOCK;
	/// <summary>
	/// Step count for ShowDeductedMoney. It lives on the component, so it carries over between
	/// calls; Main sets it to zero.
	/// </summary>
	public int counter ;

	/// <summary>
	/// Restores normal time and applies the stored unlock state to the padlocks when the menu
	/// opens.
	/// </summary>
	public virtual void Start () {
		// WaitForSeconds and Invoke run on scaled time. If an earlier scene left timeScale at 0,
		// OpenLock, ShowDeductedMoney and the delayed race loads would all stall.
		Time.timeScale = 1;
		// A missing key reads as 0, so a fresh install starts counting races from zero.
		RacesCount = PlayerPrefs.GetInt("RACESCOUNT");
		DeductedMoneyText.SetActive (false);
		LoadingPanel.SetActive (false);
		// Race 1 has no padlock, so the loop covers 2 to 20. Its i is a local variable and leaves
		// the field i unchanged.
		for(int i=2;i<21;i++){
			// Builds literal key text such as "Locks[7].active". It must match exactly what
			// LockChecklevel7 writes.
			LockS = "Locks[" + i + "].active";
			LOCK = PlayerPrefs.GetInt (LockS);
			// Only the stored value 2 means unlocked. A missing key reads 0, so the padlock stays
			// visible.
			if (LOCK == 2)
				Locks [i].SetActive (false);
			else
				Locks [i].SetActive (true);
		}
	}

	/// <summary>
	/// Runs a two-second sequence: the closed-lock image for one second, then the unlock sound and
	/// the open image for one second. Both labels show RaceNo.
	/// </summary>
	public virtual IEnumerator  OpenLock ( string RaceNo  ){
		LockText.GetComponent<Text>().text = RaceNo;
		UnlockText.GetComponent<Text>().text = RaceNo;
		LockImage.SetActive (true);
		yield return new WaitForSeconds (1);
		LockImage.SetActive (false);
		// The unlock sound is held back until the closed image has been hidden, so sound and open
		// image start together.
		UnLockSound.GetComponent<AudioSource>().Play ();
		UnlockImage.SetActive (true);
		yield return  new WaitForSeconds(1);
		UnlockImage.SetActive (false);

	}

	/// <summary>
	/// Shows the fee as a negative figure; for example, ENTRY_FEE[4] = 800 displays "-800".
	/// </summary>
	public virtual IEnumerator  ShowDeductedMoney ( string EntryFee   ){
		DeductedMoneyText.SetActive(true);
		DeductedMoneyText.GetComponent<Text>().text ="-" + EntryFee;
		// Every 0.05 s the text moves up by counter units, so the steps grow 0, 1, 2 and so on. In
		// the 0.8 s before the level loads, roughly sixteen steps run, about 0+1+…+15 = 120 units.
		// Because counter is not reset here, a second call in the same scene continues from the
		// old count; once it reaches 180, the loop is skipped and the text only appears.
		while (counter < 180) {
			yield return new WaitForSeconds(0.05f);
			DeductedMoneyText.transform.Translate(0,counter,0);
			counter ++;
		}
	}

	/// <summary>
	/// Polls PlayerPrefs every frame so the waiting flag, money and XP reflect changes written by
	/// other code, and highlights affordable padlocks.
	/// </summary>
	public virtual void  Update (){
		// Read before any button can fire, so the Level_N methods gate on the latest value.
		WC1 = PlayerPrefs.GetInt ("WaitingCheck1");
		// GetKey is true on every frame the key is held, so holding the up arrow adds 100 money
		// and 100 XP per frame, saved at once.
		if (Input.GetKey ("up")) {
			MONEY = PlayerPrefs.GetInt ("MONEY");
			TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
			MONEY +=  100;
			TOTAL_XP += 100;
			PlayerPrefs.SetInt ("MONEY", MONEY);
			PlayerPrefs.SetInt ("TOTAL_XP", TOTAL_XP);
		}
		// Subtracts in the same way and can push either value below zero. A negative balance then
		// blocks even race 1.
		if (Input.GetKey ("down")) {
			MONEY = PlayerPrefs.GetInt ("MONEY");
			TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
			MONEY -=  100;
			TOTAL_XP -= 100;
			PlayerPrefs.SetInt ("MONEY", MONEY);
			PlayerPrefs.SetInt ("TOTAL_XP", TOTAL_XP);
		}

		// Reread after the key handling so the checks below, and the later LockChecklevelN calls
		// that use these fields, see the updated totals.
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		// With Main's tables, MONEY = 600 and TOTAL_XP = 15 animate padlocks 2 (300, 12) and 3
		// (500, 14) but not 4 (800, 20). Both conditions must hold.
		if (MONEY >= ENTRY_FEE [2] && TOTAL_XP >= XP_REQUIRED [2]) {Locks[2].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [3] && TOTAL_XP >= XP_REQUIRED [3]) {Locks[3].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [4] && TOTAL_XP >= XP_REQUIRED [4]) {Locks[4].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [5] && TOTAL_XP >= XP_REQUIRED [5]) {Locks[5].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [6] && TOTAL_XP >= XP_REQUIRED [6]) {Locks[6].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [7] && TOTAL_XP >= XP_REQUIRED [7]) {Locks[7].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [8] && TOTAL_XP >= XP_REQUIRED [8]) {Locks[8].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [9] && TOTAL_XP >= XP_REQUIRED [9]) {Locks[9].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [10] && TOTAL_XP >= XP_REQUIRED [10]) {Locks[10].GetComponent<Animation> ().Play ("ButtonAnim");}
		// The fee and XP conditions alone decide the highlight. The padlock's active state and the
		// LocksCheck flag play no part.
		if (MONEY >= ENTRY_FEE [11] && TOTAL_XP >= XP_REQUIRED [11]) {Locks[11].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [12] && TOTAL_XP >= XP_REQUIRED [12]) {Locks[12].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [13] && TOTAL_XP >= XP_REQUIRED [13]) {Locks[13].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [14] && TOTAL_XP >= XP_REQUIRED [14]) {Locks[14].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [15] && TOTAL_XP >= XP_REQUIRED [15]) {Locks[15].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [16] && TOTAL_XP >= XP_REQUIRED [16]) {Locks[16].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [17] && TOTAL_XP >= XP_REQUIRED [17]) {Locks[17].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [18] && TOTAL_XP >= XP_REQUIRED [18]) {Locks[18].GetComponent<Animation> ().Play ("ButtonAnim");}
		if (MONEY >= ENTRY_FEE [19] && TOTAL_XP >= XP_REQUIRED [19]) {Locks[19].GetComponent<Animation> ().Play ("ButtonAnim");}
		// Race 20 is the last threshold, at 510000 money and 9268 XP with Main's tables.
		if (MONEY >= ENTRY_FEE [20] && TOTAL_XP >= XP_REQUIRED [20]) {Locks[20].GetComponent<Animation> ().Play ("ButtonAnim");}
	}

	/// <summary>
	/// Race 1 has no padlock, unlock flag or fee animation, so it loads immediately instead of
	/// through Invoke.
	/// </summary>
	public virtual void  Level_1 (){
		// The click sound is played here because Level_1 skips the LoadLevelDelay method that
		// plays it for the other races.
		ClickSound.GetComponent<AudioSource>().Play ();
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		if(WC1 != 1){
			// Only a negative money or XP total, such as the down key can produce, fails this
			// test.
			if (MONEY >= 0 && TOTAL_XP >= 0) {
				LoadingPanel.SetActive(true);

				// RacesCount+=1 updates the field and passes the new value in one step; for
				// example, a stored 4 is saved as 5.
				PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);

			Application.LoadLevel ("1Level");
		}

	} else{

			// Writes WaitingCheck, while the gate reads WaitingCheck1, so this write does not by
			// itself change WC1.
			PlugPanel.SetActive (true);
			PlayerPrefs.SetInt ("WaitingCheck",1);
			Debug.Log ("show waiting panel");
		}
}

	/// <summary>
	/// Starts race 2 when it is unlocked, the waiting flag is clear, and money and XP meet its
	/// thresholds. Otherwise it shows the requirement message or the waiting panel.
	/// </summary>
	public virtual void  Level_2 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");

		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		// TOTAL_XP is read twice; the second read gives the same value.
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		// Stored 1 sets the flag and 2 clears it. Any other value, including a missing key read as
		// 0, leaves the in-memory flag as it was: false from Main unless LockChecklevel2 set it in
		// this scene.
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[2]");
		if (storedLockCheck == 1)
			this.LocksCheck[2] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[2] = false;

		// The waiting gate is tested first, so PlugPanel opens whatever the player's funds.
		if(WC1 != 1){
		// All three must hold. With Main's tables race 2 needs 300 money, 12 XP and a prior
		// unlock.
		if (MONEY >= ENTRY_FEE [2] && TOTAL_XP >= XP_REQUIRED [2] && this.LocksCheck[2]) {

			LoadingPanel.SetActive(true);
			// Only displays the fee. This method does not change the MONEY value in PlayerPrefs.
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[2].ToString()));
			// Invoke finds the target by name string, so renaming LoadLevelDelay2 makes the call
			// fail without a compile error. The 0.8 s delay uses scaled time.
			Invoke("LoadLevelDelay2",0.8f);

		} else { 
				
			// This branch also covers a locked race with enough funds, yet the message names only
			// money and XP; for race 2 it reads "You need 300 money and 12 Xp !".
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [2].ToString () + " money" + " and " + XP_REQUIRED [2].ToString () +" Xp !";


		}
		} else{

		// The same waiting path as Level_1: it shows the panel and sets WaitingCheck, which the
		// gate does not read.
		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}





	/// <summary>
	/// Same flow as Level_2 for race 3. Main's tables set 500 money and 14 XP.
	/// </summary>
	public virtual void  Level_3 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		// The flag follows the LocksCheck[3] key written by LockChecklevel3; values other than 1
		// and 2 leave it unchanged.
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[3]");
		if (storedLockCheck == 1)
			this.LocksCheck[3] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[3] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [3] && TOTAL_XP >= XP_REQUIRED [3] && this.LocksCheck[3]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[3].ToString()));
			// Relies on the method named LoadLevelDelay3 existing on this component.
			Invoke("LoadLevelDelay3",0.8f);



		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [3].ToString () + " money" + " and " + XP_REQUIRED [3].ToString () +" Xp !";
		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}


	/// <summary>
	/// Same flow for race 4, at 800 money and 20 XP with Main's tables.
	/// </summary>
	public virtual void  Level_4 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[4]");
		if (storedLockCheck == 1)
			this.LocksCheck[4] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[4] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [4] && TOTAL_XP >= XP_REQUIRED [4] && this.LocksCheck[4]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[4].ToString()));
			// The delayed call loads scene "4Level" and adds one to RACESCOUNT.
			Invoke("LoadLevelDelay4",0.8f);



		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [4].ToString () + " money" + " and " + XP_REQUIRED [4].ToString () +" Xp !";
		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}





	/// <summary>
	/// Same flow for race 5. The XP threshold jumps to 120 here, with a fee of 1500.
	/// </summary>
	public virtual void  Level_5 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[5]");
		if (storedLockCheck == 1)
			this.LocksCheck[5] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[5] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [5] && TOTAL_XP >= XP_REQUIRED [5] && this.LocksCheck[5]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[5].ToString()));
			Invoke("LoadLevelDelay5",0.8f);


		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			// For example, it shows "You need 1500 money and 120 Xp !".
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [5].ToString () + " money" + " and " + XP_REQUIRED [5].ToString () +" Xp !";
		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}





	/// <summary>
	/// Same flow for race 6 (2500 money, 180 XP), but the unlock flag is read differently.
	/// </summary>
	public virtual void  Level_6 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[6]");
		// Unlike the other races, any stored value other than 1, including a missing key, clears
		// the flag. Race 6 is playable only after LockChecklevel6 has saved 1.
		if (storedLockCheck == 1)
			this.LocksCheck[6] = true; else
			this.LocksCheck[6] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [6] && TOTAL_XP >= XP_REQUIRED [6] && this.LocksCheck[6]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[6].ToString()));
			Invoke("LoadLevelDelay6",0.8f);


		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [6].ToString () + " money" + " and " + XP_REQUIRED [6].ToString () +" Xp !";
		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}

	/// <summary>
	/// Same flow for race 7, needing 5000 money and 252 XP.
	/// </summary>
	public virtual void  Level_7 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[7]");
		if (storedLockCheck == 1)
			this.LocksCheck[7] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[7] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [7] && TOTAL_XP >= XP_REQUIRED [7] && this.LocksCheck[7]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[7].ToString()));
			// The fee animation and this 0.8 s timer run side by side; the scene loads whether or
			// not the animation has finished.
			Invoke("LoadLevelDelay7",0.8f);


		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [7].ToString () + " money" + " and " + XP_REQUIRED [7].ToString () +" Xp !";
		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}





	/// <summary>
	/// Same flow for race 8, needing 10000 money and 336 XP.
	/// </summary>
	public virtual void  Level_8 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[8]");
		if (storedLockCheck == 1)
			this.LocksCheck[8] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[8] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [8] && TOTAL_XP >= XP_REQUIRED [8] && this.LocksCheck[8]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[8].ToString()));
			Invoke("LoadLevelDelay8",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [8].ToString () + " money" + " and " + XP_REQUIRED [8].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}



	/// <summary>
	/// Same flow for race 9, needing 15000 money and 436 XP.
	/// </summary>
	public virtual void  Level_9 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[9]");
		if (storedLockCheck == 1)
			this.LocksCheck[9] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[9] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [9] && TOTAL_XP >= XP_REQUIRED [9] && this.LocksCheck[9]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[9].ToString()));
			Invoke("LoadLevelDelay9",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [9].ToString () + " money" + " and " + XP_REQUIRED [9].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}



	/// <summary>
	/// Same flow for race 10, needing 25000 money and 616 XP.
	/// </summary>
	public virtual void  Level_10 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[10]");
		if (storedLockCheck == 1)
			this.LocksCheck[10] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[10] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [10] && TOTAL_XP >= XP_REQUIRED [10] && this.LocksCheck[10]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[10].ToString()));
			Invoke("LoadLevelDelay10",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [10].ToString () + " money" + " and " + XP_REQUIRED [10].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}

	/// <summary>
	/// Same flow for race 11, needing 50000 money and 832 XP.
	/// </summary>
	public virtual void  Level_11 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[11]");
		if (storedLockCheck == 1)
			this.LocksCheck[11] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[11] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [11] && TOTAL_XP >= XP_REQUIRED [11] && this.LocksCheck[11]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[11].ToString()));
			Invoke("LoadLevelDelay11",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [11].ToString () + " money" + " and " + XP_REQUIRED [11].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}




	/// <summary>
	/// Same flow for race 12, needing 75000 money and 1093 XP.
	/// </summary>
	public virtual void  Level_12 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[12]");
		if (storedLockCheck == 1)
			this.LocksCheck[12] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[12] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [12] && TOTAL_XP >= XP_REQUIRED [12] && this.LocksCheck[12]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[12].ToString()));
			Invoke("LoadLevelDelay12",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [12].ToString () + " money" + " and " + XP_REQUIRED [12].ToString () +" Xp !";


		}
	}else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
		}
	}





	/// <summary>
	/// Same flow for race 13, needing 100000 money and 1423 XP.
	/// </summary>
	public virtual void  Level_13 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[13]");
		if (storedLockCheck == 1)
			this.LocksCheck[13] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[13] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [13] && TOTAL_XP >= XP_REQUIRED [13] && this.LocksCheck[13]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[13].ToString()));
			Invoke("LoadLevelDelay13",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [13].ToString () + " money" + " and " + XP_REQUIRED [13].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}

	/// <summary>
	/// Same flow for race 14, needing 120000 money and 1828 XP.
	/// </summary>
	public virtual void  Level_14 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[14]");
		if (storedLockCheck == 1)
			this.LocksCheck[14] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[14] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [14] && TOTAL_XP >= XP_REQUIRED [14] && this.LocksCheck[14]) {
			
			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[14].ToString()));
			Invoke("LoadLevelDelay14",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [14].ToString () + " money" + " and " + XP_REQUIRED [14].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}




	/// <summary>
	/// Same flow for race 15, needing 150000 money and 2338 XP.
	/// </summary>
	public virtual void  Level_15 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[15]");
		if (storedLockCheck == 1)
			this.LocksCheck[15] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[15] = false;

		if (WC1 != 1) {
			if (MONEY >= ENTRY_FEE [15] && TOTAL_XP >= XP_REQUIRED [15] && this.LocksCheck[15]) {
				LoadingPanel.SetActive (true);
				StartCoroutine (ShowDeductedMoney (ENTRY_FEE [15].ToString ()));
				Invoke("LoadLevelDelay15",0.8f);

			} else { 
				
				error_panel.GetComponent<Animation> ().Play ("popdown");
				error_text.GetComponent<Text> ().text = "You need " + ENTRY_FEE [15].ToString () + " money" + " and " + XP_REQUIRED [15].ToString () + " Xp !";


			}
		} else {
		
			PlugPanel.SetActive (true);
			PlayerPrefs.SetInt ("WaitingCheck", 1);
			Debug.Log ("show waiting panel");
		}
	}

	/// <summary>
	/// Same flow for race 16, where the fee doubles to 310000, with 2998 XP.
	/// </summary>
	public virtual void  Level_16 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[16]");
		if (storedLockCheck == 1)
			this.LocksCheck[16] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[16] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [16] && TOTAL_XP >= XP_REQUIRED [16] && this.LocksCheck[16]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[16].ToString()));
			Invoke("LoadLevelDelay16",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [16].ToString () + " money" + " and " + XP_REQUIRED [16].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}




	/// <summary>
	/// Same flow for race 17, needing 400000 money and 3868 XP.
	/// </summary>
	public virtual void  Level_17 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[17]");
		if (storedLockCheck == 1)
			this.LocksCheck[17] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[17] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [17] && TOTAL_XP >= XP_REQUIRED [17] && this.LocksCheck[17]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[17].ToString()));
			Invoke("LoadLevelDelay17",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [17].ToString () + " money" + " and " + XP_REQUIRED [17].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}



	/// <summary>
	/// Same flow for race 18, needing 450000 money and 5068 XP.
	/// </summary>
	public virtual void  Level_18 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[18]");
		if (storedLockCheck == 1)
			this.LocksCheck[18] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[18] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [18] && TOTAL_XP >= XP_REQUIRED [18] && this.LocksCheck[18]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[18].ToString()));
			Invoke("LoadLevelDelay18",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [18].ToString () + " money" + " and " + XP_REQUIRED [18].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}



	/// <summary>
	/// Same flow for race 19, needing 500000 money and 6718 XP.
	/// </summary>
	public virtual void  Level_19 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[19]");
		if (storedLockCheck == 1)
			this.LocksCheck[19] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[19] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [19] && TOTAL_XP >= XP_REQUIRED [19] && this.LocksCheck[19]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[19].ToString()));
			Invoke("LoadLevelDelay19",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [19].ToString () + " money" + " and " + XP_REQUIRED [19].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}




	/// <summary>
	/// Same flow for the last race, needing 510000 money and 9268 XP.
	/// </summary>
	public virtual void  Level_20 (){
		MONEY = PlayerPrefs.GetInt ("MONEY");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		TOTAL_XP = PlayerPrefs.GetInt ("TOTAL_XP");
		int storedLockCheck = PlayerPrefs.GetInt ("LocksCheck[20]");
		if (storedLockCheck == 1)
			this.LocksCheck[20] = true;
		if (storedLockCheck == 2)
			this.LocksCheck[20] = false;

		if(WC1 != 1){
		if (MONEY >= ENTRY_FEE [20] && TOTAL_XP >= XP_REQUIRED [20] && this.LocksCheck[20]) {

			LoadingPanel.SetActive(true);
			StartCoroutine( ShowDeductedMoney (ENTRY_FEE[20].ToString()));
			// LoadLevelDelay20 loads scene "20Level", the last name in the LEVEL list.
			Invoke("LoadLevelDelay20",0.8f);

		} else { 
				
			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [20].ToString () + " money" + " and " + XP_REQUIRED [20].ToString () +" Xp !";


		}
		} else{

		PlugPanel.SetActive (true);
		PlayerPrefs.SetInt ("WaitingCheck",1);
		Debug.Log ("show waiting panel");
	}
}


	/// <summary>
	/// Plays the "popup" clip on the error panel, the counterpart of the "popdown" the failure
	/// branches play.
	/// </summary>
	public virtual void  popup (){
		error_panel.GetComponent<Animation>().Play ("popup");
	}

	/// <summary>
	/// Loads the scene named "menu" through the same legacy call the race loads use.
	/// </summary>
	public virtual void  main_menu (){
		Application.LoadLevel ("menu");
	}

	/// <summary>
	/// Unlocks race 2 if the cached money and XP meet its thresholds. The lock sound plays whether
	/// or not the check passes.
	/// </summary>
	public virtual void  LockChecklevel2 (){
		LockSound.GetComponent<AudioSource>().Play ();
		// Uses the fields Update refreshed, not a fresh PlayerPrefs read. Unlocking costs nothing
		// here; the fee is compared only.
		if (MONEY >= ENTRY_FEE [2] && TOTAL_XP >= XP_REQUIRED [2]) {

			// The two-second OpenLock sequence runs while the menu stays open, since no scene load
			// follows.
			StartCoroutine ( OpenLock ("Race 2"));
			Locks[2].SetActive (false);
			// Sets both keys: LocksCheck[2] = 1 lets Level_2 start the race, and Locks[2].active =
			// 2 keeps Start from showing the padlock again. Dropping either breaks one of the two.
			LocksCheck[2] = true;
			PlayerPrefs.SetInt("LocksCheck[2]",1);
			PlayerPrefs.SetInt("Locks[2].active",2);



		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			// The same message as Level_2's failure branch, from the same table entries.
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [2].ToString () + " money" + " and " + XP_REQUIRED [2].ToString () +" Xp !";


		}
	}

	/// <summary>
	/// Unlock for race 3 (500 money, 14 XP), writing the keys Level_3 and Start read.
	/// </summary>
	public virtual void LockChecklevel3 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [3] && TOTAL_XP >= XP_REQUIRED [3]) {

			StartCoroutine ( OpenLock ("Race 3"));
			Locks[3].SetActive (false);
			LocksCheck[3] = true;
			PlayerPrefs.SetInt("LocksCheck[3]",1);
			PlayerPrefs.SetInt("Locks[3].active",2);


		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [3].ToString () + " money" + " and " + XP_REQUIRED [3].ToString () +" Xp !";

		}
	}

	/// <summary>
	/// Unlock for race 4 (800 money, 20 XP).
	/// </summary>
	public virtual void LockChecklevel4 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [4] && TOTAL_XP >= XP_REQUIRED [4]) {

			StartCoroutine ( OpenLock ("Race 4"));
			Locks[4].SetActive (false);
			LocksCheck[4] = true;
			PlayerPrefs.SetInt("LocksCheck[4]",1);
			PlayerPrefs.SetInt("Locks[4].active",2);


		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [4].ToString () + " money" + " and " + XP_REQUIRED [4].ToString () +" Xp !";

		}
	}



	/// <summary>
	/// Unlock for race 5 (1500 money, 120 XP).
	/// </summary>
	public virtual void LockChecklevel5 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [5] && TOTAL_XP >= XP_REQUIRED [5]) {

		StartCoroutine ( OpenLock ("Race 5"));
		Locks[5].SetActive (false);
		LocksCheck[5] = true;
		PlayerPrefs.SetInt("LocksCheck[5]",1);
		PlayerPrefs.SetInt("Locks[5].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [5].ToString () + " money" + " and " + XP_REQUIRED [5].ToString () +" Xp !";

		}
	}




	/// <summary>
	/// Unlock for race 6. Saving 1 here is the only way Level_6 treats the race as open.
	/// </summary>
	public virtual void LockChecklevel6 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [6] && TOTAL_XP >= XP_REQUIRED [6]) {

			StartCoroutine ( OpenLock ("Race 6"));
			Locks[6].SetActive (false);
			LocksCheck[6] = true;
			PlayerPrefs.SetInt("LocksCheck[6]",1);
			PlayerPrefs.SetInt("Locks[6].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [6].ToString () + " money" + " and " + XP_REQUIRED [6].ToString () +" Xp !";
		}
	}


	/// <summary>
	/// Unlock for race 7 (5000 money, 252 XP).
	/// </summary>
	public virtual void LockChecklevel7 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [7] && TOTAL_XP >= XP_REQUIRED [7]) {

			StartCoroutine ( OpenLock ("Race 7"));
			Locks[7].SetActive (false);
			LocksCheck[7] = true;
			PlayerPrefs.SetInt("LocksCheck[7]",1);
			PlayerPrefs.SetInt("Locks[7].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [7].ToString () + " money" + " and " + XP_REQUIRED [7].ToString () +" Xp !";


		}
	}


	/// <summary>
	/// Unlock for race 8 (10000 money, 336 XP).
	/// </summary>
	public virtual void LockChecklevel8 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [8] && TOTAL_XP >= XP_REQUIRED [8]) {

			StartCoroutine ( OpenLock ("Race 8"));
			Locks[8].SetActive (false);
			LocksCheck[8] = true;
			PlayerPrefs.SetInt("LocksCheck[8]",1);
			PlayerPrefs.SetInt("Locks[8].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [8].ToString () + " money" + " and " + XP_REQUIRED [8].ToString () +" Xp !";


		}
	}



	/// <summary>
	/// Unlock for race 9 (15000 money, 436 XP).
	/// </summary>
	public virtual void LockChecklevel9 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [9] && TOTAL_XP >= XP_REQUIRED [9]) {

			StartCoroutine ( OpenLock ("Race 9"));
			Locks[9].SetActive (false);
			LocksCheck[9] = true;
			PlayerPrefs.SetInt("LocksCheck[9]",1);
			PlayerPrefs.SetInt("Locks[9].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [9].ToString () + " money" + " and " + XP_REQUIRED [9].ToString () +" Xp !";


		}
	}



	/// <summary>
	/// Unlock for race 10 (25000 money, 616 XP).
	/// </summary>
	public virtual void LockChecklevel10 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [10] && TOTAL_XP >= XP_REQUIRED [10]) {

			StartCoroutine ( OpenLock ("Race 10"));
			Locks[10].SetActive (false);
			LocksCheck[10] = true;
			PlayerPrefs.SetInt("LocksCheck[10]",1);
			PlayerPrefs.SetInt("Locks[10].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [10].ToString () + " money" + " and " + XP_REQUIRED [10].ToString () +" Xp !";


		}
	}



	/// <summary>
	/// Unlock for race 11 (50000 money, 832 XP).
	/// </summary>
	public virtual void LockChecklevel11 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [11] && TOTAL_XP >= XP_REQUIRED [11]) {

			StartCoroutine ( OpenLock ("Race 11"));
			Locks[11].SetActive (false);
			LocksCheck[11] = true;
			PlayerPrefs.SetInt("LocksCheck[11]",1);
			PlayerPrefs.SetInt("Locks[11].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [11].ToString () + " money" + " and " + XP_REQUIRED [11].ToString () +" Xp !";

		}
	}




	/// <summary>
	/// Unlock for race 12 (75000 money, 1093 XP).
	/// </summary>
	public virtual void LockChecklevel12 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [12] && TOTAL_XP >= XP_REQUIRED [12]) {

			StartCoroutine ( OpenLock ("Race 12"));
			Locks[12].SetActive (false);
			LocksCheck[12] = true;
			PlayerPrefs.SetInt("LocksCheck[12]",1);
			PlayerPrefs.SetInt("Locks[12].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text ="You need " + ENTRY_FEE [12].ToString () + " money" + " and " + XP_REQUIRED [12].ToString () +" Xp !";
		}
	}




	/// <summary>
	/// Unlock for race 13 (100000 money, 1423 XP).
	/// </summary>
	public virtual void LockChecklevel13 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [13] && TOTAL_XP >= XP_REQUIRED [13]) {

			StartCoroutine ( OpenLock ("Race 13"));
			Locks[13].SetActive (false);
			LocksCheck[13] = true;
			PlayerPrefs.SetInt("LocksCheck[13]",1);
			PlayerPrefs.SetInt("Locks[13].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [13].ToString () + " money" + " and " + XP_REQUIRED [13].ToString () +" Xp !";


		}
	}



	/// <summary>
	/// Unlock for race 14 (120000 money, 1828 XP).
	/// </summary>
	public virtual void LockChecklevel14 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [14] && TOTAL_XP >= XP_REQUIRED [14]) {

			StartCoroutine ( OpenLock ("Race 14"));
			Locks[14].SetActive (false);
			LocksCheck[14] = true;
			PlayerPrefs.SetInt("LocksCheck[14]",1);
			PlayerPrefs.SetInt("Locks[14].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [14].ToString () + " money" + " and " + XP_REQUIRED [14].ToString () +" Xp !";

		}
	}



	/// <summary>
	/// Unlock for race 15 (150000 money, 2338 XP).
	/// </summary>
	public virtual void LockChecklevel15 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [15] && TOTAL_XP >= XP_REQUIRED [15]) {

			StartCoroutine ( OpenLock ("Race 15"));
			Locks[15].SetActive (false);
			LocksCheck[15] = true;
			PlayerPrefs.SetInt("LocksCheck[15]",1);
			PlayerPrefs.SetInt("Locks[15].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [15].ToString () + " money" + " and " + XP_REQUIRED [15].ToString () +" Xp !";


		}
	}

	/// <summary>
	/// Unlock for race 16 (310000 money, 2998 XP).
	/// </summary>
	public virtual void LockChecklevel16 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [16] && TOTAL_XP >= XP_REQUIRED [16]) {

			StartCoroutine ( OpenLock ("Race 16"));
			Locks[16].SetActive (false);
			LocksCheck[16] = true;
			PlayerPrefs.SetInt("LocksCheck[16]",1);
			PlayerPrefs.SetInt("Locks[16].active",2);

		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [16].ToString () + " money" + " and " + XP_REQUIRED [16].ToString () +" Xp !";

		}
	}


	/// <summary>
	/// Unlock for race 17 (400000 money, 3868 XP).
	/// </summary>
	public virtual void LockChecklevel17 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [17] && TOTAL_XP >= XP_REQUIRED [17]) {

			StartCoroutine ( OpenLock ("Race 17"));
			Locks[17].SetActive (false);
			LocksCheck[17] = true;
			PlayerPrefs.SetInt("LocksCheck[17]",1);
			PlayerPrefs.SetInt("Locks[17].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [17].ToString () + " money" + " and " + XP_REQUIRED [17].ToString () +" Xp !";


		}
	}




	/// <summary>
	/// Unlock for race 18 (450000 money, 5068 XP).
	/// </summary>
	public virtual void LockChecklevel18 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [18] && TOTAL_XP >= XP_REQUIRED [18]) {

			StartCoroutine ( OpenLock ("Race 18"));
			Locks[18].SetActive (false);
			LocksCheck[18] = true;
			PlayerPrefs.SetInt("LocksCheck[18]",1);
			PlayerPrefs.SetInt("Locks[18].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [18].ToString () + " money" + " and " + XP_REQUIRED [18].ToString () +" Xp !";

		}
	}




	/// <summary>
	/// Unlock for race 19 (500000 money, 6718 XP).
	/// </summary>
	public virtual void LockChecklevel19 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [19] && TOTAL_XP >= XP_REQUIRED [19]) {

			StartCoroutine ( OpenLock ("Race 19"));
			Locks[19].SetActive (false);
			LocksCheck[19] = true;
			PlayerPrefs.SetInt("LocksCheck[19]",1);
			PlayerPrefs.SetInt("Locks[19].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [19].ToString () + " money" + " and " + XP_REQUIRED [19].ToString () +" Xp !";


		}
	}




	/// <summary>
	/// Unlock for race 20 (510000 money, 9268 XP). The label "Race 20" goes to both OpenLock texts.
	/// </summary>
	public virtual void LockChecklevel20 (){
		LockSound.GetComponent<AudioSource>().Play ();
		if (MONEY >= ENTRY_FEE [20] && TOTAL_XP >= XP_REQUIRED [20]) {

			StartCoroutine ( OpenLock ("Race 20"));
			Locks[20].SetActive (false);
			LocksCheck[20] = true;
			PlayerPrefs.SetInt("LocksCheck[20]",1);
			PlayerPrefs.SetInt("Locks[20].active",2);
		} else { 

			error_panel.GetComponent<Animation>().Play ("popdown");
			error_text.GetComponent<Text>().text = "You need " + ENTRY_FEE [20].ToString () + " money" + " and " + XP_REQUIRED [20].ToString () +" Xp !";


		}
	}

	/// <summary>
	/// Reached only through Invoke by name from Level_2. It counts the race and switches scene, so
	/// anything after the load call would not run in this menu.
	/// </summary>
	public virtual void  LoadLevelDelay2 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		// RACESCOUNT is saved before the load, so the new count is already stored when the race
		// scene starts.
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);

		// The scene name must match a scene in the build, here "2Level".
		Application.LoadLevel ("2Level");
	}

	/// <summary>
	/// Target of Level_3's delayed call; it loads "3Level".
	/// </summary>
	public virtual void  LoadLevelDelay3 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);

		Application.LoadLevel ("3Level");
	}

	/// <summary>
	/// Target of Level_4's delayed call; it loads "4Level".
	/// </summary>
	public virtual void  LoadLevelDelay4 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("4Level");
	}

	/// <summary>
	/// Target of Level_5's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay5 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("5Level");
	}

	/// <summary>
	/// Target of Level_6's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay6 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);

		Application.LoadLevel ("6Level");
	}

	/// <summary>
	/// Target of Level_7's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay7 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("7Level");
	}

	/// <summary>
	/// Target of Level_8's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay8 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("8Level");
	}

	/// <summary>
	/// Target of Level_9's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay9 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("9Level");
	}

	/// <summary>
	/// Target of Level_10's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay10 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("10Level");
	}

	/// <summary>
	/// Target of Level_11's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay11 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("11Level");
	}

	/// <summary>
	/// Target of Level_12's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay12 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("12Level");
	}

	/// <summary>
	/// Target of Level_13's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay13 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("13Level");
	}

	/// <summary>
	/// Target of Level_14's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay14 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("14Level");
	}

	/// <summary>
	/// Target of Level_15's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay15 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("15Level");
	}

	/// <summary>
	/// Target of Level_16's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay16 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("16Level");
	}

	/// <summary>
	/// Target of Level_17's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay17 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("17Level");
	}

	/// <summary>
	/// Target of Level_18's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay18 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("18Level");
	}

	/// <summary>
	/// Target of Level_19's delayed call.
	/// </summary>
	public virtual void  LoadLevelDelay19 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("19Level");
	}

	/// <summary>
	/// Target of Level_20's delayed call, the last race.
	/// </summary>
	public virtual void  LoadLevelDelay20 (){
		ClickSound.GetComponent<AudioSource>().Play ();
		PlayerPrefs.SetInt ("RACESCOUNT", RacesCount+=1);
		Application.LoadLevel ("20Level");
	}

	/// <summary>
	/// Assigns fresh arrays, replacing whatever the serialized fields held, and fills them by race
	/// number. Slot 0 is never set, so it stays 0.
	/// </summary>
	public virtual void  Main (){
		i = 1;
		j = 1;
		// All 21 flags start false, so every race from 2 onward needs its LocksCheck key or an
		// unlock in this scene before Level_N accepts it.
		LocksCheck = new bool[21];
		WINING_FEE = new int[21];
		WINING_FEE[1] =  600;
		WINING_FEE[2] =  800;
		WINING_FEE[3] =  1500;
		WINING_FEE[4] =  2400;
		WINING_FEE[5] =  5000;
		WINING_FEE[6] =  6000;
		WINING_FEE[7] =  10000;
		WINING_FEE[8] =  30000;
		WINING_FEE[9] =  45000;
		WINING_FEE[10] =  100000;
		WINING_FEE[11] =  100000;
		WINING_FEE[12] =  150000;
		WINING_FEE[13] =  300000;
		WINING_FEE[14] =  360000;
		WINING_FEE[15] =  600000;
		WINING_FEE[16] =  620000;
		WINING_FEE[17] =  800000;
		WINING_FEE[18] =  1350000;
		WINING_FEE[19] =  1500000;
		WINING_FEE[20] =  2000000;
		// Fees rise with the race number. Update and the buttons read indices 2 to 20, so this
		// array must keep 21 slots.
		ENTRY_FEE = new int[21];
		ENTRY_FEE[1] = 200;
		ENTRY_FEE[2] = 300;
		ENTRY_FEE[3] = 500;
		ENTRY_FEE[4] = 800;
		ENTRY_FEE[5] = 1500;
		ENTRY_FEE[6] = 2500;
		ENTRY_FEE[7] = 5000;
		ENTRY_FEE[8] = 10000;
		ENTRY_FEE[9] = 15000;
		ENTRY_FEE[10] = 25000;
		ENTRY_FEE[11] = 50000;
		ENTRY_FEE[12] = 75000;
		ENTRY_FEE[13] = 100000;
		ENTRY_FEE[14] = 120000;
		ENTRY_FEE[15] = 150000;
		ENTRY_FEE[16] = 310000;
		ENTRY_FEE[17] = 400000;
		ENTRY_FEE[18] = 450000;
		ENTRY_FEE[19] = 500000;
		ENTRY_FEE[20] = 510000;
		RICKSHAW_LEVEL = 1;
		XP_EARNED = new int[21];
		XP_EARNED[1] = 12;
		XP_EARNED[2] = 14;
		XP_EARNED[3] = 20;
		XP_EARNED[4] = 25;
		XP_EARNED[5] = 30;
		XP_EARNED[6] = 36;
		XP_EARNED[7] = 42;
		XP_EARNED[8] = 50;
		XP_EARNED[9] = 60;
		XP_EARNED[10] = 72;
		XP_EARNED[11] = 87;
		XP_EARNED[12] = 110;
		XP_EARNED[13] = 135;
		XP_EARNED[14] = 170;
		XP_EARNED[15] = 220;
		XP_EARNED[16] = 290;
		XP_EARNED[17] = 400;
		XP_EARNED[18] = 550;
		XP_EARNED[19] = 850;
		XP_EARNED[20] = 1000;
		// Thresholds for the cumulative TOTAL_XP. They rise from 10 to 9268 and are compared,
		// never deducted.
		XP_REQUIRED = new int[21];
		XP_REQUIRED[1]=10;
		XP_REQUIRED[2]=12;
		XP_REQUIRED[3]=14;
		XP_REQUIRED[4]=20;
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
		// Starts ShowDeductedMoney's step count from zero, so its first movement is 0 units.
		counter = 0;
	}
}
