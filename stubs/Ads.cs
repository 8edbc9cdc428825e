// Stand-ins of the ad services (Unity Ads: UnityEngine.Advertisements; Google Mobile Ads: the
// GoogleMobileAds.Api types that src/GoogleMobileAds lacks). No ad is fetched or drawn: a rewarded
// video "plays" at once and reports Finished; a banner or interstitial records what was done to it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isSupported => true;
        public static bool isInitialized { get; private set; }
        public static int shown;
        public static void Initialize(string gameId, bool testMode) => isInitialized = true;
        public static bool IsReady(string placementId) => true;
        public static void Show(string placementId, ShowOptions showOptions)
        {
            shown++;
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public readonly List<string> testDevices = new List<string>();

        public class Builder
        {
            readonly AdRequest request = new AdRequest();
            public Builder AddTestDevice(string deviceId) { request.testDevices.Add(deviceId); return this; }
            public AdRequest Build() => request;
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        public bool loaded, shown;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public void Show() => shown = true;
        public void Hide() => shown = false;
    }

    public class InterstitialAd
    {
        public bool loaded;
        public int shows;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;
        public void Show() { shows++; loaded = false; }
    }
}
