// Stand-in for the ironSource ad mediation Unity plugin: the agent AdController calls (start-up,
// interstitial, bottom banner, rewarded video, pause), its client-side-callbacks setting, and the
// rewarded-video events that VideoScript listens to. No network, no real ads: the state is kept
// for the host to read and every visible effect is printed. A rewarded video always plays to its
// end and reports its reward, except while the host has switched the network off, when it reports
// a show failure instead. Events are raised at once, on the caller's thread.
using System;

/// <summary>
/// The ad agent, reached through <c>IronSource.Agent</c>.
/// </summary>
public class IronSource
{
    private static IronSource agent = new IronSource();

    public static IronSource Agent
    {
        get { return agent; }
    }

    /// <summary>
    /// A fresh agent, fresh config and no event listeners, as in a newly started app.
    /// </summary>
    public static void Reset()
    {
        agent = new IronSource();
        IronSourceConfig.Reset();
        IronSourceEvents.Reset();
    }

    private IronSource()
    {
    }

    public bool AppStarted { get; private set; }
    public bool IsInitialized { get; private set; }
    public string AppKey { get; private set; }

    /// <summary>True after loadInterstitial until an interstitial is shown.</summary>
    public bool InterstitialLoaded { get; private set; }
    public int InterstitialShowCount { get; private set; }

    /// <summary>The banner, once loadBanner has been called, stays on screen: nothing hides it.</summary>
    public bool BannerLoaded { get; private set; }
    public IronSourceBannerSize BannerSize { get; private set; }
    public IronSourceBannerPosition BannerPosition { get; private set; }

    /// <summary>Rewarded videos played to the end (each one reported a reward).</summary>
    public int RewardedVideoShowCount { get; private set; }

    /// <summary>The last value given to onApplicationPause.</summary>
    public bool IsPaused { get; private set; }

    public void reportAppStarted()
    {
        AppStarted = true;
    }

    public void init(string appKey)
    {
        AppKey = appKey;
        if (IsInitialized) return;
        IsInitialized = true;
        Console.WriteLine("[ad] ironSource initialised");
    }

    public void loadInterstitial()
    {
        InterstitialLoaded = true;
    }

    public void showInterstitial()
    {
        if (!InterstitialLoaded)
        {
            Console.WriteLine("[ad] interstitial ad not shown: none loaded");
            return;
        }
        // A shown interstitial is used up; another needs loadInterstitial again.
        InterstitialLoaded = false;
        InterstitialShowCount++;
        Console.WriteLine("[ad] interstitial ad shown (full screen), then closed");
    }

    public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position)
    {
        bool changed = !BannerLoaded || BannerSize != size || BannerPosition != position;
        BannerLoaded = true;
        BannerSize = size;
        BannerPosition = position;
        if (changed)
        {
            Console.WriteLine("[ad] ironSource " + BannerLabel + " shown (" + SizeText(size) + ")");
        }
    }

    /// <summary>"bottom banner" or "top banner".</summary>
    public string BannerLabel
    {
        get { return (BannerPosition == IronSourceBannerPosition.TOP ? "top" : "bottom") + " banner"; }
    }

    public void showRewardedVideo()
    {
        if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
        {
            Console.WriteLine("[ad] rewarded video cannot play: no network");
            IronSourceEvents.RaiseRewardedVideoAdShowFailed(
                new IronSourceError(IronSourceError.NoNetwork, "No internet connection"));
            return;
        }
        Console.WriteLine("[ad] rewarded video plays");
        RewardedVideoShowCount++;
        IronSourcePlacement placement = new IronSourcePlacement("RewardedVideo", "Reward", 1);
        Console.WriteLine("[ad] rewarded video finished: reward " + placement.RewardName + " x" + placement.RewardAmount);
        IronSourceEvents.RaiseRewardedVideoAdRewarded(placement);
    }

    public void onApplicationPause(bool isPaused)
    {
        IsPaused = isPaused;
    }

    private static string SizeText(IronSourceBannerSize size)
    {
        switch (size)
        {
            case IronSourceBannerSize.BANNER: return "320x50";
            case IronSourceBannerSize.LARGE_BANNER: return "320x90";
            case IronSourceBannerSize.RECTANGLE_BANNER: return "300x250";
            case IronSourceBannerSize.SMART_BANNER: return "screen width";
            default: return size.ToString();
        }
    }
}

/// <summary>
/// The agent's settings, reached through <c>IronSourceConfig.Instance</c>.
/// </summary>
public class IronSourceConfig
{
    private static IronSourceConfig instance = new IronSourceConfig();

    public static IronSourceConfig Instance
    {
        get { return instance; }
    }

    public static void Reset()
    {
        instance = new IronSourceConfig();
    }

    private IronSourceConfig()
    {
    }

    /// <summary>Whether rewards are reported to the app itself rather than to a server.</summary>
    public bool ClientSideCallbacks { get; private set; }

    public void setClientSideCallbacks(bool status)
    {
        ClientSideCallbacks = status;
    }
}

/// <summary>
/// The rewarded-video events. Listeners are called at once when the agent raises them.
/// </summary>
public static class IronSourceEvents
{
    /// <summary>A rewarded video was watched to the end; the placement carries the reward.</summary>
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;

    /// <summary>A rewarded video could not be shown; the error says why.</summary>
    public static event Action<IronSourceError> onRewardedVideoAdShowFailedEvent;

    /// <summary>Removes every listener.</summary>
    public static void Reset()
    {
        onRewardedVideoAdRewardedEvent = null;
        onRewardedVideoAdShowFailedEvent = null;
    }

    internal static void RaiseRewardedVideoAdRewarded(IronSourcePlacement placement)
    {
        Action<IronSourcePlacement> handler = onRewardedVideoAdRewardedEvent;
        if (handler != null) handler(placement);
    }

    internal static void RaiseRewardedVideoAdShowFailed(IronSourceError error)
    {
        Action<IronSourceError> handler = onRewardedVideoAdShowFailedEvent;
        if (handler != null) handler(error);
    }
}

/// <summary>
/// Where a rewarded video was shown and what it rewards.
/// </summary>
public class IronSourcePlacement
{
    public string PlacementName { get; private set; }
    public string RewardName { get; private set; }
    public int RewardAmount { get; private set; }

    public IronSourcePlacement(string placementName, string rewardName, int rewardAmount)
    {
        PlacementName = placementName;
        RewardName = rewardName;
        RewardAmount = rewardAmount;
    }

    public override string ToString()
    {
        return PlacementName + ": " + RewardName + " x" + RewardAmount;
    }
}

/// <summary>
/// Why an ad could not be shown.
/// </summary>
public class IronSourceError
{
    /// <summary>The code of the one failure this stand-in produces: the network is off.</summary>
    public const int NoNetwork = 1;

    public int Code { get; private set; }
    public string Description { get; private set; }

    public IronSourceError(int code, string description)
    {
        Code = code;
        Description = description;
    }

    public override string ToString()
    {
        return Code + ": " + Description;
    }
}
