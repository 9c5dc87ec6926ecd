// Stand-in for the Simple Android Notifications asset (namespace Assets.SimpleAndroidNotifications):
// local notifications scheduled on the device. Nothing is shown: each notification is recorded
// (NotificationManager.Scheduled, for tests) and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Bell, Coin }

    /// <summary>One notification as it was scheduled.</summary>
    public sealed class ScheduledNotification
    {
        internal ScheduledNotification(int id, TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon, bool silent)
        {
            Id = id;
            Delay = delay;
            Title = title;
            Message = message;
            SmallIconColor = smallIconColor;
            SmallIcon = smallIcon;
            Silent = silent;
        }

        public int Id { get; }
        public TimeSpan Delay { get; }
        public string Title { get; }
        public string Message { get; }
        public Color SmallIconColor { get; }
        public NotificationIcon SmallIcon { get; }
        public bool Silent { get; }
    }

    public static class NotificationManager
    {
        private static readonly List<ScheduledNotification> scheduled = new List<ScheduledNotification>();

        /// <summary>What this device has scheduled, in order.</summary>
        public static IReadOnlyList<ScheduledNotification> Scheduled { get { return scheduled.AsReadOnly(); } }

        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor,
            NotificationIcon smallIcon = NotificationIcon.Bell, bool silent = false)
        {
            var n = new ScheduledNotification(scheduled.Count + 1, delay, title, message, smallIconColor, smallIcon, silent);
            scheduled.Add(n);
            Debug.Log("Notification " + n.Id + " scheduled in " + delay + ": \"" + title + "\" / \"" + message + "\" (icon "
                + smallIcon + ", colour " + smallIconColor + (silent ? ", silent" : "") + ")");
            return n.Id;
        }
    }
}
