// Stand-in for the OneSignal push notification Unity plugin: the start-up chain Initializer calls
// (StartInit(appId).HandleNotificationOpened(handler).EndInit()), the in-focus display setting and
// the opened-notification result type. There is no push service: finishing the start-up is printed.
using System;

public static class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static OSInFocusDisplayOption inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;

    public static Builder StartInit(string appId)
    {
        return new Builder();
    }

    public class Builder
    {
        public Builder HandleNotificationOpened(NotificationOpened handler)
        {
            return this;
        }

        public void EndInit()
        {
            Console.WriteLine("[push] push notifications initialised");
        }
    }
}

/// <summary>What the notification-opened handler receives; the game reads nothing from it.</summary>
public class OSNotificationOpenedResult
{
}
