// Stand-in for OneSignal's opened-notification result (push service, not rebuilt): carries nothing here.
public class OSNotificationOpenedResult {
}
