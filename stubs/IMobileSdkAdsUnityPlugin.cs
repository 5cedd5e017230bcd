// Stand-in for the i-mobile ads Unity plugin, which serves the game's "company" ads: an inline
// banner whose visibility AdController toggles by view id, and a full-screen spot ad shown at the
// end of the title logo. No network, no real ads: spots, views and their visibility are kept for
// the host to read, and each ad appearing or disappearing is printed.
using System;
using System.Collections.Generic;

public static class IMobileSdkAdsUnityPlugin
{
    public enum AdType
    {
        Banner,
        Rectangle
    }

    public enum AdAlignPosition
    {
        Left,
        Center,
        Right
    }

    public enum AdValignPosition
    {
        Top,
        Middle,
        Bottom
    }

    private class InlineView
    {
        public string SpotId;
        public AdType Type;
        public AdAlignPosition Align;
        public AdValignPosition Valign;
        public bool Visible;

        public string Label
        {
            get
            {
                return "company " + (Type == AdType.Rectangle ? "rectangle banner" : "banner")
                    + " (" + Valign.ToString().ToLowerInvariant() + " " + Align.ToString().ToLowerInvariant() + ")";
            }
        }
    }

    private static readonly HashSet<string> inlineSpots = new HashSet<string>();
    private static readonly HashSet<string> fullScreenSpots = new HashSet<string>();
    private static readonly HashSet<string> startedSpots = new HashSet<string>();
    private static readonly Dictionary<int, InlineView> views = new Dictionary<int, InlineView>();
    private static readonly Dictionary<int, bool> visibility = new Dictionary<int, bool>();
    private static int lastViewId = 0;

    /// <summary>The game object name given to addObserver (the SDK's callbacks go there), or null.</summary>
    public static string ObserverName { get; private set; }

    /// <summary>How many full-screen ads have been shown.</summary>
    public static int FullScreenShowCount { get; private set; }

    /// <summary>Every inline view id made by show(...), with whether it is visible now.</summary>
    public static IReadOnlyDictionary<int, bool> InlineVisibility
    {
        get { return visibility; }
    }

    /// <summary>Whether inline view <paramref name="adViewId"/> exists and is visible.</summary>
    public static bool IsVisible(int adViewId)
    {
        bool visible;
        return visibility.TryGetValue(adViewId, out visible) && visible;
    }

    /// <summary>Whether any company (inline) banner is on screen.</summary>
    public static bool AnyInlineVisible
    {
        get
        {
            foreach (bool visible in visibility.Values)
            {
                if (visible) return true;
            }
            return false;
        }
    }

    /// <summary>Forgets every spot, view and observer, as in a newly started app.</summary>
    public static void Reset()
    {
        inlineSpots.Clear();
        fullScreenSpots.Clear();
        startedSpots.Clear();
        views.Clear();
        visibility.Clear();
        lastViewId = 0;
        ObserverName = null;
        FullScreenShowCount = 0;
    }

    public static void registerInline(string publisherId, string mediaId, string spotId)
    {
        inlineSpots.Add(spotId);
    }

    public static void registerFullScreen(string publisherId, string mediaId, string spotId)
    {
        fullScreenSpots.Add(spotId);
    }

    public static void start(string spotId)
    {
        startedSpots.Add(spotId);
    }

    public static void addObserver(string gameObjectName)
    {
        ObserverName = gameObjectName;
    }

    /// <summary>
    /// Shows the full-screen ad of a registered and started full-screen spot; the person closes it.
    /// </summary>
    public static void show(string spotId)
    {
        if (!fullScreenSpots.Contains(spotId) || !startedSpots.Contains(spotId))
        {
            Console.WriteLine("[ad] company full-screen ad not shown: spot " + spotId + " is not registered and started");
            return;
        }
        FullScreenShowCount++;
        Console.WriteLine("[ad] company full-screen ad shown, then closed");
    }

    /// <summary>
    /// Puts an inline ad on screen and returns a new view id for setVisibility.
    /// </summary>
    public static int show(string spotId, AdType adType, AdAlignPosition alignPosition, AdValignPosition valignPosition, bool sizeAdjust)
    {
        lastViewId++;
        InlineView view = new InlineView();
        view.SpotId = spotId;
        view.Type = adType;
        view.Align = alignPosition;
        view.Valign = valignPosition;
        view.Visible = true;
        views[lastViewId] = view;
        visibility[lastViewId] = true;
        Console.WriteLine("[ad] " + view.Label + " shown");
        return lastViewId;
    }

    /// <summary>
    /// Shows or hides an inline view. Prints only when the visibility changes; an unknown id does
    /// nothing.
    /// </summary>
    public static void setVisibility(int adViewId, bool visible)
    {
        InlineView view;
        if (!views.TryGetValue(adViewId, out view)) return;
        if (view.Visible == visible) return;
        view.Visible = visible;
        visibility[adViewId] = visible;
        Console.WriteLine("[ad] " + view.Label + (visible ? " shown" : " hidden"));
    }
}
