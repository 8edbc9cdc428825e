/*
 * Keeps a single AdMob object alive across scene loads. On start it shows a top-left banner unless
 * the "isBuyed_noads1" key exists, and it loads an interstitial only when "isInapp" reads 0. Both
 * use one shared request marked with test devices.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using CodeStage.AntiCheat.ObscuredTypes;

public class admob : MonoBehaviour
{
    private static admob instance = null;
    /// <summary>
    /// Returns null until the first instance has run Awake.
    /// </summary>
    public static admob Instance
    {
        get
        {
            return instance;
        }
    }
    public BannerView bannerView;
    public GoogleMobileAds.Api.InterstitialAd interstitial;
    public AdRequest request;
    private void Awake()
    {
        // A second copy, for example one created when a scene that contains this object loads
        // again, destroys itself so only the first instance remains.
        if (instance)
        {
            DestroyImmediate(this.gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
    // Use this for initialization
    void Start()
    {
        // Create an interstitial.
        interstitial = new GoogleMobileAds.Api.InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");

        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.TopLeft);

        request = new AdRequest.Builder().AddTestDevice("SIMULATOR").AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        // The check is on whether the key exists, so any stored value for it hides the banner.
        if (!ObscuredPrefs.HasKey("isBuyed_noads1"))
        {
            bannerView.LoadAd(request);
            bannerView.Show();
        }
        if (ObscuredPrefs.GetInt("isInapp") == 0)
        {
            // This only loads the interstitial; nothing shown here calls Show on it.
            interstitial.LoadAd(request);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
