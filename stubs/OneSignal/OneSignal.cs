// Stand-in for the OneSignal push notification service (not rebuilt): keeps the app id and the
// opened-notification handler it is set up with.
using UnityEngine;

public class OneSignal {

	public delegate void NotificationOpened (OSNotificationOpenedResult result);

	public static string appId;
	public static NotificationOpened notificationOpened;

	public static Builder StartInit (string appId) {
		return new Builder { appId = appId };
	}

	public class Builder {

		public string appId;
		NotificationOpened handler;

		public Builder HandleNotificationOpened (NotificationOpened handler) {
			this.handler = handler;
			return this;
		}

		public void EndInit () {
			OneSignal.appId = appId;
			notificationOpened = handler;
			MonoBehaviour.print ("push notifications set up for " + appId);
		}
	}
}
