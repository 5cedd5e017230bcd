using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the signature for objects that wrap the native ad loader.
    public interface IAdLoaderClient
    {
        // Raised when an ad failed to load with the error code.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a a custom native ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Makes a request from Google to load a native ad.
        void LoadAd(AdRequest request);
    }
}
