/*
 * Starts OneSignal at startup and registers a handler for opened notifications, whose body is
 * empty.
 */
using UnityEngine;


public class bildirimatma : MonoBehaviour {
	
	
	private static OneSignal.NotificationOpened ep;
	
	
	// Use this for initialization
	void Start () {
		
		OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
			.HandleNotificationOpened(HandleNotificationOpened)
				.EndInit();
		
	}
	
	static private void HandleNotificationOpened(OSNotificationOpenedResult result)
	{
		
	}

}
