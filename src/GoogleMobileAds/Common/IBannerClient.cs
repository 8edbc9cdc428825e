using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface of the banner view client.
    /// </summary>
    internal interface IBannerClient
    {
        // This callback is raised when an ad is received and loaded into BannerView. 
        event EventHandler<EventArgs> OnAdLoaded;

        // This callback is raised when the system determines that there are no ads available 
        // from any ad sources. 
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // This callback is raised when an ad opens an overlay that covers the screen. 
        event EventHandler<EventArgs> OnAdOpening;

        // This callback is raised when the user is about to return to the application. 
        event EventHandler<EventArgs> OnAdClosed;

        // This callback is raised when the user leaves the application after clicking an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the banner view using the given parameters.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates the banner view using the given parameters.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads the given AdRequest to the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view.    
        void HideBannerView();

        // Destroys the banner view. 
        void DestroyBannerView();
    }
}
