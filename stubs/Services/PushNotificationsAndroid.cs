// Stand-in for the push notification service's local reminders: logs each call.
using UnityEngine;

public class PushNotificationsAndroid
{
    public static readonly PushNotificationsAndroid Instance = new PushNotificationsAndroid();

    public void clearLocalNotifications()
    {
        Debug.Log("PushNotificationsAndroid.clearLocalNotifications");
    }

    public void scheduleLocalNotification(string message, int seconds, string userdata)
    {
        Debug.Log("PushNotificationsAndroid.scheduleLocalNotification \"" + message + "\" in " + seconds + " s, " + userdata);
    }
}
