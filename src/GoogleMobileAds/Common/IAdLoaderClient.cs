using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform client behind an ad loader; it raises failure or custom template load events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // This callback is raised when the system determines that there are no ads available
        // from any ad sources. 
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // This callback is raised when a CustomNativeAd has loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
