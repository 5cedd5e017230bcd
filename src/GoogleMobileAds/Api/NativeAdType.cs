namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum class to present native ad types such as CustomTemplate. Used in
    /// native ad loaders class method IsNativeAdTypeSupported.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Gets a bool indicating whether this loader support custom native ads.
        /// </summary>
        CustomTemplate
    }
}
