// Stand-in for the Simple Android Notifications asset (namespace Assets.SimpleAndroidNotifications):
// local notifications scheduled on the device. Nothing is shown: each notification is printed.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Bell, Coin }

    public static class NotificationManager
    {
        private static int count;

        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor,
            NotificationIcon smallIcon = NotificationIcon.Bell, bool silent = false)
        {
            Debug.Log("Notification " + ++count + " scheduled in " + delay + ": \"" + title + "\" / \"" + message + "\" (icon "
                + smallIcon + ", colour " + smallIconColor + (silent ? ", silent" : "") + ")");
            return count;
        }
    }
}
