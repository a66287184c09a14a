// Stand-in for the Simple Android Notifications plugin (Assets.SimpleAndroidNotifications): there is
// no device to notify, so scheduled notifications are only logged.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon
    {
        Clock,
    }

    public static class NotificationManager
    {
        public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
        {
            Debug.Log("Notification in " + delay + ": " + title + " - " + message);
        }

        public static void CancelAll()
        {
        }
    }
}
