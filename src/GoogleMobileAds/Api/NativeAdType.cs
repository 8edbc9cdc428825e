namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The different types of native ads.
    /// </summary>
    public
#if UNITY_ANDROID
    enum NativeAdType
#elif UNITY_IOS
    enum NativeAdType
#else
    enum NativeAdType
#endif
    {
        /// <summary>
        /// This is a custom template.
        /// </summary>
        CustomTemplate
    }
}
