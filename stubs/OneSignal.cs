// Stand-in for the OneSignal push notification Unity plugin: the start-up chain Initializer calls
// (StartInit(appId).HandleNotificationOpened(handler).EndInit()), the in-focus display setting and
// the opened-notification result type. No push service: the app id, the handler and the setting
// are kept for the host to read, and finishing the start-up is printed.
using System;

public static class OneSignal
{
    /// <summary>How a notification that arrives while the app is in front is shown.</summary>
    public enum OSInFocusDisplayOption
    {
        None,
        InAppAlert,
        Notification
    }

    /// <summary>Called when the person opens a notification.</summary>
    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    /// <summary>Collects the start-up settings; EndInit applies them.</summary>
    public class Builder
    {
        private readonly string appId;
        private NotificationOpened notificationOpened;

        internal Builder(string appId)
        {
            this.appId = appId;
        }

        public Builder HandleNotificationOpened(NotificationOpened handler)
        {
            notificationOpened = handler;
            return this;
        }

        public void EndInit()
        {
            AppId = appId;
            NotificationOpenedHandler = notificationOpened;
            IsInitialized = true;
            Console.WriteLine("[push] push notifications initialised");
        }
    }

    /// <summary>The app id given to the last finished start-up, or null.</summary>
    public static string AppId { get; private set; }

    /// <summary>True once EndInit has run.</summary>
    public static bool IsInitialized { get; private set; }

    /// <summary>The handler given to HandleNotificationOpened, or null.</summary>
    public static NotificationOpened NotificationOpenedHandler { get; private set; }

    /// <summary>An in-app alert until the game chooses otherwise.</summary>
    public static OSInFocusDisplayOption inFocusDisplayType { get; set; } = OSInFocusDisplayOption.InAppAlert;

    public static Builder StartInit(string appId)
    {
        return new Builder(appId);
    }

    /// <summary>Back to a never-started state, as in a newly started app.</summary>
    public static void Reset()
    {
        AppId = null;
        IsInitialized = false;
        NotificationOpenedHandler = null;
        inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;
    }
}

/// <summary>
/// What the notification-opened handler receives. Carries nothing here: the game's handler reads
/// nothing from it.
/// </summary>
public class OSNotificationOpenedResult
{
}
