/*
 * On start, cancels any repeating notification through ELANManager, then fills in a new
 * notification's text, timing, sound and vibration and sends it.
 */
using UnityEngine;

using System;

public class LocalNotificationScript : MonoBehaviour {

	private DateTime currentDate, oldDate;

	// Use this for initialization
	void Start ()
	{
		ELANNotification notification = new ELANNotification();
		ELANManager.CancelRepeatingNotification ();

		notification.message = "Hurry Up! Win all the races";
		notification.title = "Ashiq Rickshay Wala";
		// 86400 is the number of seconds in a day, used for both the first delay and the repeat.
		notification.repetition = 86400;
		notification.delay = 86400;
		notification.useSound = true;
		notification.soundName = "shift";
		notification.useVibration = true;
		notification.fullClassName = "com.reignstudios.reignnative.ReignUnityActivity";

		notification.send();	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
