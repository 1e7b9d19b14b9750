/*
 * Starts OneSignal push notifications with the app id set in the inspector and registers a handler
 * for opened notifications. Notifications that arrive while the app is in focus are shown as
 * notifications.
 */
using UnityEngine;

public class OneSignalInitialize : MonoBehaviour {

    public string appId = "ONESIGNAL APP ID";

    // Use this for initialization
    void Start () {
        OneSignal.StartInit(appId, null)
          .HandleNotificationOpened(HandleNotificationOpened)
          .EndInit();

        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;
    }

    // Gets called when the player opens the notification.
    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
        
    }
}
