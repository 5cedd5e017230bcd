using GoogleMobileAds.Common;
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Wraps one loaded custom native ad, and every method answers for that ad only. GetText and
    /// GetImageByteArray return null for keys without a value, so callers must check for null on
    /// each asset, for example by first looking in GetAvailableAssetNames. PerformClick and
    /// RecordImpression have effects beyond reading: they report a click or an impression for this
    /// ad, so each should be called only when that event actually happens.
    /// </summary>
    public interface ICustomNativeTemplateClient {
        // Gets the template Id of the custom native.
        //
        // The template Id refers to the id of the custom native template. All native template ids
        // are set in the AdMob website of your account. Hover over a native template
        // in the AdMob website and you'll see the template id string value.
        string GetTemplateId();

        //Gets the image byte array corresponding to the key.
        //
        // The key refers to the asset key string of the image in the custom native. In the AdMob
        // website of your account, each native template configuration has a list of asset keys
        // that define each asset that gets rendered in the template. These asset keys are
        // configured differently depending on the template.
        //
        // For example, templates created with the 'Native App Install' template require both the
        // "MARKET_URL_ASSET" and "FALLBACK_IMAGE_ASSET" asset keys. "MARKET_URL_ASSET" asset is
        // for the app store url string of the application, while the "FALLBACK_IMAGE_ASSET" asset
        // is for the image that displays in the video player view when the video
        // in the native ad cannot load. Visit
        // https://support.google.com/admob/answer/6225106?hl=en&ref_topic=6201719&rd=1#add_templ
        // for the instructions on native templates and their corresponding asset keys.
        //
        // Returns null if there is not an [NSImage] assigned to the key.
        byte[] GetImageByteArray(string key);

        // Returns a list of available asset names.
        // There may be more asset names in this list than all possible asset you will retrieve
        // if your code does not handle them all.
        // We recommend using this method to get the assets you need.
        List<string> GetAvailableAssetNames();

        // Gets the string value for the specified key.
        //
        // This refers to the string value of assets for each key. Asset keys are String constants
        // with a defined max length of 1000 bytes.
        //
        // This is determined when the template associated with this CustomNativeTemplateAd is
        // configured in the NativeAds tab in the admob.google.com. Each template is configured
        // with a list of asset keys that are referred to in this method. For example, for templates
        // using the "MARKET_URL_ASSET" asset, it refers to the Google PlayStore url that admob
        // will use to create the deeplinked button that takes the user to the app store page of
        // the advertised app.
        //
        // Returns null in the possible cases:
        // 1) The key does not have a corresponding string value.
        // 2) The assets are not available for this specific CustomNative object.
        string GetText(string key);

        // Fires the OnAdClicked even for the corresponding CustomNativeTemplateAd object.
        //
        // If the asset with the assetName is and [SKStoreProductViewController] type,
        // presents that SKStoreProductViewController for handling the click event.
        // If that SKStoreProductViewController does not exist, it usually means that the background
        // thread did not complete the execution necessary to handle the click, and will present the
        // SKStoreProductViewController on the foreground thread.
        void PerformClick(string assetName);

        // Record the rendering of an impression.
        //
        // Calling this will record an impression on the ad.
        void RecordImpression();

    }
}
