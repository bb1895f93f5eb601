using UnityEngine;  
using System;  

using GUI =  UnityEngine.GUI;  
using UnityEngine.UI;


public class TimeToPlayScript : MonoBehaviour {

	int OldDate;
	int CurrDate;
	int CurTimeMin;
	int CurTime;
	int RacesCount;
	public GameObject WaitingPanel;
	public GameObject RacesText;
	int WaitingCheck;
	int WaitingTime;
	int WaitingTimeMin;
	int TimeInterval;
	int Plugs;
	public int WaitingCheck1;


	/// <summary>
	/// RacesCount is read only here, so races counted after the scene starts do not trigger the
	/// wait until the scene reloads.
	/// </summary>
	void Start () 
	{
		RacesCount=PlayerPrefs.GetInt("RACESCOUNT");

	}

	void Update ()
	{
		CurTime =System.DateTime.Now.Hour;
		CurTime %=24;
		CurrDate = System.DateTime.Now.Day;
		CurTimeMin =System.DateTime.Now.Minute;
		Debug.Log("RacesOunt  "+PlayerPrefs.GetInt("RACESCOUNT"));
		RacesText.GetComponent<Text>().text ="RacesOunt  "+ PlayerPrefs.GetInt("RACESCOUNT");

		Plugs = PlayerPrefs.GetInt("PLUGS");
		// Clamps a negative plug count back to zero.
		if(Plugs<=0)
		{
		Plugs = 0;
		PlayerPrefs.SetInt("PLUGS",Plugs);
		Debug.Log("You Are Out Of Plugs");
		}


		if(Input.GetKey("up"))
		PlayerPrefs.SetInt("RACESCOUNT",0);
		if(Input.GetKey("down"))
		PlayerPrefs.SetInt("RACESCOUNT",4);





		// After five races the deadline is two hours ahead with the same minute, e.g. 14:30 waits
		// until 16:30. It is stored, the race count is reset and the notification is sent once.
		if(RacesCount>=5)
		{
		WaitingTime = (CurTime+2);

			// OldDate is the deadline's day: tomorrow only when the deadline hour passes midnight.
			OldDate = (CurrDate+WaitingTime/24);

			WaitingTime %=24;
			WaitingTimeMin = CurTimeMin;


			WaitingCheck1 = 1;

		PlayerPrefs.SetInt("OldDate", OldDate);
		PlayerPrefs.SetInt("WaitingTime", WaitingTime);
		PlayerPrefs.SetInt("WaitingTimeMin", WaitingTimeMin);
		PlayerPrefs.SetInt("WaitingCheck1",1);
		PlayerPrefs.SetInt("WaitingCheck",1);

			PlayerPrefs.SetInt("RACESCOUNT",0);
		RacesCount = 0;
		SendNotification(3600*2);  //seconds
		}

		OldDate = PlayerPrefs.GetInt("OldDate");
		WaitingTime = PlayerPrefs.GetInt("WaitingTime");
		WaitingTimeMin = PlayerPrefs.GetInt("WaitingTimeMin");

		// The wait ends once day, hour and minute, taken as one time value, reach the deadline.
		if(CurrDate*1440+CurTime*60+CurTimeMin>=OldDate*1440+WaitingTime*60+WaitingTimeMin)
		{
			PlayerPrefs.SetInt("WaitingCheck",0);
			PlayerPrefs.SetInt("WaitingCheck1",0);
			RacesCount = 0;
		}


		// A stored day past tomorrow is last month's: both hours are shifted back by 12 and hour
		// and minute are compared again.
		if(CurrDate+1<OldDate)
		{
			WaitingTime-=12;
			CurTime -=12;

			if(CurTime*60+CurTimeMin>=WaitingTime*60+WaitingTimeMin)
			{
				PlayerPrefs.SetInt("WaitingCheck",0);
				PlayerPrefs.SetInt("WaitingCheck1",0);
				RacesCount = 0;
			}



		}

		Debug.Log("Waiting Time "+WaitingTime+"  Current Time  "+CurTime+"/////Current date"+CurrDate+"   OldDate"+OldDate);




		WaitingCheck = PlayerPrefs.GetInt("WaitingCheck");

		// While waiting, the panel shows; the notification was sent when the wait began.
		if(WaitingCheck==1)
		{
			WaitingPanel.active = true;
		}
		if(WaitingCheck==0)
		{
			WaitingPanel.active =false;
		ELANManager.CancelRepeatingNotification();
		}

	}

	/// <summary>
	/// Spending one plug ends the wait at once and clears the race count; with no plug left,
	/// nothing changes.
	/// </summary>
	public void UsePlug()
	{
		RacesCount = 0;
		int plugs = PlayerPrefs.GetInt("PLUGS");
		if(plugs<=0)
		return;
		PlayerPrefs.SetInt("PLUGS",plugs-1);
		PlayerPrefs.SetInt("RACESCOUNT",0);

		PlayerPrefs.SetInt("WaitingCheck",0);
		PlayerPrefs.SetInt("WaitingCheck1", 0);
		WaitingCheck = 0;
		WaitingPanel.active =false;

	}








	public void SendNotification(int seconds)
	{


	ELANNotification notification = new ELANNotification();
	// Any earlier repeating notification is cancelled first so only one stays scheduled.
	ELANManager.CancelRepeatingNotification();

		notification.message = "Your Rickshaw has been Tuned!";
		notification.title = "Ashiq Rickshay Wala";


		notification.repetition = seconds;
		notification.delay = seconds;
		notification.useSound = true;
		notification.soundName = "shift";
		notification.useVibration = true;
		notification.fullClassName = "com.reignstudios.reignnative.ReignUnityActivity";
		notification.send();

	}
}
