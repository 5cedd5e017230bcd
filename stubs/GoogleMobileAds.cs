// Stand-in for the Google Mobile Ads Unity plugin: the banner views (BannerView, AdSize,
// AdPosition, AdRequest) that AdController creates, loads, shows and hides, and the two event
// argument types that src/GoogleMobileAds names. No network, no real ads: each view keeps whether
// it is shown, and prints when it appears or disappears.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("banner");
        public static readonly AdSize MediumRectangle = new AdSize("rectangle banner");

        readonly string name;

        AdSize(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    /// <summary>
    /// One banner view, hidden until Show. Show and Hide print only when the state changes, since
    /// AdController hides before it shows on every call.
    /// </summary>
    public class BannerView
    {
        readonly string label;

        public bool IsShown { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            label = (position == AdPosition.Top ? "top " : "bottom ") + size;
        }

        public void LoadAd(AdRequest request) { }

        public void Show()
        {
            if (IsShown) return;
            IsShown = true;
            Console.WriteLine("[ad] " + label + " shown");
        }

        public void Hide()
        {
            if (!IsShown) return;
            IsShown = false;
            Console.WriteLine("[ad] " + label + " hidden");
        }

        public override string ToString() { return label + ": " + (IsShown ? "shown" : "hidden"); }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
