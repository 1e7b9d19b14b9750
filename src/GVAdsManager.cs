/*
 * Keeps one ad controller alive across scenes, starts Heyzap mediation on Start, optionally shows
 * a banner and the mediation test suite, and then registers display listeners. Interstitial and
 * banner display events are passed on to the static events for any subscriber. Rewarded video
 * events reach only the callback given to ShowRewardedVideo, and only when the video completes.
 */
using Heyzap;
using UnityEngine;


public class GVAdsManager : MonoBehaviour {

    public enum AdMobBannerPosition
    {
        BOTTOM,
        TOP
    }

    public delegate void InterstitialCallBack(string adState, string adTag);

    public delegate void BannerCallBack(string adState, string adTag);

    public delegate void OnRewardedComplete(string adState, string adTag);

    public static event InterstitialCallBack onInterstitialCallback;

    public static event BannerCallBack onBannerCallback;

    public string HeyzapPubID;

    public AdMobBannerPosition bannerPosition;

    public bool onTestSuit;

    public bool showBannerAd = true;

    public static GVAdsManager instance;

    private static OnRewardedComplete onrewardedComplete;

    private void Awake()
    {
        // The first instance is kept across scene loads. Any later copy, for example one placed in
        // another scene, destroys its own GameObject, so only one controller stays active.
        if (!instance)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

        else
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start ()
	{
        // Mediation is started before any banner, interstitial or listener call below.
        HeyzapAds.Start(HeyzapPubID, 0);

        if (showBannerAd)
        {
           ShowBanner();
	    }

        if (onTestSuit)
        {
            TestSuite();
        }

	    InterstitialCallbackSetup();
	    BannerCallbackSetup();
	}

    public void TestSuite()

    {
        HeyzapAds.ShowMediationTestSuite();
    }

    public void ShowBanner()
    {
        HZBannerShowOptions options = new HZBannerShowOptions();

        // Maps the inspector enum to the position string the banner options expect.
        switch (bannerPosition)
        {
            case AdMobBannerPosition.BOTTOM:
                options.Position = "bottom";
                break;
            case AdMobBannerPosition.TOP:
                options.Position = "top";
                break;

        }
       
        HZBannerAd.ShowWithOptions(options);
    }

    public void HideBanner()
    {
        HZBannerAd.Hide();
    }

    public void ShowInterstitial()
    {
        HZInterstitialAd.Show();
    }




    public void ShowRewardedVideo(OnRewardedComplete rewardedcallback)
    {
        // When no video is available nothing is shown and the callback is never called.
        if (HZIncentivizedAd.IsAvailable())
        {
            print("Available");
            // Each call replaces the previous display listener, so only the most recent callback
            // gets the result. All states other than completion are ignored.
            HZIncentivizedAd.SetDisplayListener((adState, adTag) =>
            {
                
                if (adState.Equals("incentivized_result_complete"))
                {
                    rewardedcallback(adState, adTag);
                }
            });


            HZIncentivizedAd.Show();

        }
    }

    public void showChartboostInterstitial()

    {
        HZInterstitialAd.ChartboostShowForLocation("Default");
    }

    private void InterstitialCallbackSetup()
    {
        // The event is checked for null so that display events arriving with no subscribers are
        // dropped.
        HZInterstitialAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {

            if (onInterstitialCallback!=null)
            {
                onInterstitialCallback(adState, adTag);
            }

        };
        HZInterstitialAd.SetDisplayListener(listener);
    }


     private void BannerCallbackSetup()
    {
        HZBannerAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if(onBannerCallback!=null)
            {
                onBannerCallback(adState, adTag);
            }
            
        };

        HZBannerAd.SetDisplayListener(listener);
    }

}
