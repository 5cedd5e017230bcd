// Stand-in for the ironSource ad mediation Unity plugin: the agent AdController calls (start-up,
// interstitial, bottom banner, rewarded video, pause), its client-side-callbacks setting, and the
// rewarded-video events that VideoScript listens to. No network, no real ads: each visible effect
// is printed. A rewarded video plays to its end and reports its reward, except while the host has
// switched the network off, when it reports a show failure instead.
using System;
using UnityEngine;

public class IronSource
{
    public static readonly IronSource Agent = new IronSource();

    /// <summary>No listeners, as in a newly started app.</summary>
    public static void Reset()
    {
        IronSourceEvents.onRewardedVideoAdRewardedEvent = null;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent = null;
    }

    public void reportAppStarted() { }

    public void init(string appKey)
    {
        Console.WriteLine("[ad] ironSource initialised");
    }

    public void loadInterstitial() { }

    public void showInterstitial()
    {
        Console.WriteLine("[ad] interstitial ad shown, then closed");
    }

    public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position)
    {
        Console.WriteLine("[ad] ironSource " + position.ToString().ToLowerInvariant() + " banner shown");
    }

    public void showRewardedVideo()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Console.WriteLine("[ad] rewarded video cannot play: no network");
            if (IronSourceEvents.onRewardedVideoAdShowFailedEvent != null)
                IronSourceEvents.onRewardedVideoAdShowFailedEvent(new IronSourceError(1, "No internet connection"));
            return;
        }
        Console.WriteLine("[ad] rewarded video plays");
        Console.WriteLine("[ad] rewarded video finished: reward given");
        if (IronSourceEvents.onRewardedVideoAdRewardedEvent != null)
            IronSourceEvents.onRewardedVideoAdRewardedEvent(new IronSourcePlacement());
    }

    public void onApplicationPause(bool isPaused) { }
}

public class IronSourceConfig
{
    public static readonly IronSourceConfig Instance = new IronSourceConfig();

    public void setClientSideCallbacks(bool status) { }
}

/// <summary>The rewarded-video events; listeners are called at once.</summary>
public static class IronSourceEvents
{
    public static Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static Action<IronSourceError> onRewardedVideoAdShowFailedEvent;
}

/// <summary>Where a rewarded video was shown and what it rewards.</summary>
public class IronSourcePlacement
{
}

/// <summary>Why an ad could not be shown.</summary>
public class IronSourceError
{
    public readonly int code;
    public readonly string description;

    public IronSourceError(int code, string description)
    {
        this.code = code;
        this.description = description;
    }
}
