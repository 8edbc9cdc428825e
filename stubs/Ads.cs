// Stand-ins of the ad services (Unity Ads: UnityEngine.Advertisements; Google Mobile Ads: the
// GoogleMobileAds.Api types that src/GoogleMobileAds lacks). No ad is fetched or drawn: a rewarded
// video "plays" at once and reports Finished (or what a test queued in `next`); a banner or
// interstitial records what was done to it. Each prints what happened, as the phone would show it.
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
        /// <summary>Results a test queues for the next videos (Skipped, Failed); none queued: Finished.</summary>
        public static readonly Queue<ShowResult> next = new Queue<ShowResult>();
        public static void Initialize(string gameId, bool testMode) => isInitialized = true;
        public static bool IsReady(string placementId) => true;
        public static void Show(string placementId, ShowOptions showOptions)
        {
            var result = next.Count > 0 ? next.Dequeue() : ShowResult.Finished;
            Debug.Log("rewarded video " + placementId + ": " + result);
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            readonly AdRequest request = new AdRequest();
            public Builder AddTestDevice(string deviceId) => this;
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
        public void LoadAd(AdRequest request) { loaded = true; UnityEngine.Debug.Log("banner loaded"); }
        public void Show() { shown = true; UnityEngine.Debug.Log("banner shown"); }
        public void Hide() { shown = false; UnityEngine.Debug.Log("banner hidden"); }
    }

    public class InterstitialAd
    {
        public bool loaded;
        public int shows;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; UnityEngine.Debug.Log("interstitial loaded"); }
        public bool IsLoaded() => loaded;
        public void Show() { shows++; loaded = false; UnityEngine.Debug.Log("interstitial shown"); }
    }
}
