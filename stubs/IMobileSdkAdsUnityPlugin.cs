// Stand-in for the i-mobile ads Unity plugin, which serves the game's "company" ads: an inline
// banner whose visibility AdController toggles by view id, and a full-screen spot ad shown at the
// end of the title logo. No network, no real ads: the inline views' visibility is kept, and each
// ad appearing or disappearing is printed.
using System;
using System.Collections.Generic;
using System.Linq;

public static class IMobileSdkAdsUnityPlugin
{
    public enum AdType { Banner, Rectangle }

    public enum AdAlignPosition { Left, Center, Right }

    public enum AdValignPosition { Top, Middle, Bottom }

    static readonly Dictionary<int, bool> visibility = new Dictionary<int, bool>();

    /// <summary>Whether a company (inline) banner is on screen.</summary>
    public static bool AnyInlineVisible { get { return visibility.Values.Any(v => v); } }

    /// <summary>Forgets every view, as in a newly started app.</summary>
    public static void Reset()
    {
        visibility.Clear();
    }

    public static void registerInline(string publisherId, string mediaId, string spotId) { }

    public static void registerFullScreen(string publisherId, string mediaId, string spotId) { }

    public static void start(string spotId) { }

    public static void addObserver(string gameObjectName) { }

    /// <summary>The full-screen ad of a spot; the person closes it.</summary>
    public static void show(string spotId)
    {
        Console.WriteLine("[ad] company full-screen ad shown, then closed");
    }

    /// <summary>Puts an inline ad on screen and returns its view id for setVisibility.</summary>
    public static int show(string spotId, AdType adType, AdAlignPosition alignPosition, AdValignPosition valignPosition, bool sizeAdjust)
    {
        int id = visibility.Count + 1;
        visibility[id] = false;
        setVisibility(id, true);
        return id;
    }

    public static void setVisibility(int adViewId, bool visible)
    {
        bool shown;
        if (!visibility.TryGetValue(adViewId, out shown) || shown == visible) return;
        visibility[adViewId] = visible;
        Console.WriteLine("[ad] company banner " + (visible ? "shown" : "hidden"));
    }
}
