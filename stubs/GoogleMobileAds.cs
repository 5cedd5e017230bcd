// Stand-in for the Google Mobile Ads Unity plugin: the banner views (BannerView, AdSize,
// AdPosition, AdRequest) that AdController creates, loads, shows and hides, and the two event
// argument types that src/GoogleMobileAds names. No network, no real ads: each view keeps its
// state (loaded, shown, size, position) for the host to read, and prints when it appears or
// disappears.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Where a banner sits on the screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom
    }

    /// <summary>
    /// A banner's size in points.
    /// </summary>
    public class AdSize
    {
        /// <summary>320x50, the standard phone banner.</summary>
        public static readonly AdSize Banner = new AdSize(320, 50, "banner");

        /// <summary>300x250, the medium rectangle.</summary>
        public static readonly AdSize MediumRectangle = new AdSize(300, 250, "rectangle banner");

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>What a person would call it: "banner" or "rectangle banner".</summary>
        public string Name { get; private set; }

        private AdSize(int width, int height, string name)
        {
            Width = width;
            Height = height;
            Name = name;
        }

        public override string ToString()
        {
            return Width + "x" + Height;
        }
    }

    /// <summary>
    /// An ad request. Carries nothing here; it exists so that LoadAd can be called as the game does.
    /// </summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    /// <summary>
    /// One banner view. A new view is hidden and empty; LoadAd fills it and Show/Hide toggle it.
    /// (The game hides every view right after loading it, so a view that starts hidden gives the
    /// same screen without a shown/hidden pair per banner at start-up.) Show and Hide print only
    /// when the state changes, since AdController hides before it shows on every call.
    /// </summary>
    public class BannerView
    {
        public string AdUnitId { get; private set; }
        public AdSize Size { get; private set; }
        public AdPosition Position { get; private set; }

        /// <summary>True once LoadAd has been called.</summary>
        public bool IsLoaded { get; private set; }

        /// <summary>True between Show and Hide.</summary>
        public bool IsShown { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            if (size == null) throw new ArgumentNullException("size");
            AdUnitId = adUnitId;
            Size = size;
            Position = position;
        }

        /// <summary>
        /// What a person would call this view, e.g. "bottom banner" or "bottom rectangle banner".
        /// </summary>
        public string Label
        {
            get { return (Position == AdPosition.Top ? "top " : "bottom ") + Size.Name; }
        }

        public void LoadAd(AdRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            bool wasLoaded = IsLoaded;
            IsLoaded = true;
            // A view shown before its ad arrived fills in now.
            if (IsShown && !wasLoaded)
            {
                Console.WriteLine("[ad] " + Label + " shows an ad (" + Size + ")");
            }
        }

        public void Show()
        {
            if (IsShown) return;
            IsShown = true;
            if (IsLoaded)
            {
                Console.WriteLine("[ad] " + Label + " shown (" + Size + ")");
            }
            else
            {
                Console.WriteLine("[ad] " + Label + " shown, empty until an ad is loaded");
            }
        }

        public void Hide()
        {
            if (!IsShown) return;
            IsShown = false;
            Console.WriteLine("[ad] " + Label + " hidden");
        }

        public override string ToString()
        {
            return Label + ": " + (IsShown ? "shown" : "hidden") + (IsLoaded ? "" : " (not loaded)");
        }
    }

    /// <summary>
    /// Sent when an ad fails to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// Sent when a custom native ad has loaded. Carries nothing here.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
