/*
 * Sends parametrizedNotification1 once: Start raises a flag, and the first Update sends the
 * notification and clears the flag.
 */
using UnityEngine;

public class NotificationScript : MonoBehaviour {

	public ELANNotification notification;
	public ELANNotification parametrizedNotification1;
	
	private bool sendParametrizedNotification1 = false;
	

	void Start () {

		sendParametrizedNotification1 = true;
	}
	
	void Update () {
	

		//Test 01

		if( sendParametrizedNotification1 )
		{
			parametrizedNotification1.send();
			sendParametrizedNotification1 = false;
		}
	}
}
