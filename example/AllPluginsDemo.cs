// The ads demo scene: the ad and analytics managers, the coin total and three ad state labels,
// and a button for each of the demo's handlers.
using UnityEngine;
using static Build;

public static partial class Scenes
{
    static void AllPluginsDemo()
    {
        var ads = Obj("GVAdsManager").Add<GVAdsManager>();
        Obj("GVAnalyticsManager").Add<GVAnalyticsManager>();
        var demo = Obj("AllPluginsDemo").Add<AllPluginsDemo>();
        var canvas = Obj("Canvas");
        demo.TotalCoins = Label("Coins", canvas);
        demo._bannerCallbackTxt = Label("BannerState", canvas);
        demo._interstitialcallbackTxt = Label("InterstitialState", canvas);
        demo._IncentiveCallbackTxt = Label("RewardedState", canvas);
        Button("ShowBanner", canvas, demo.ShowBanner);
        Button("HideBanner", canvas, demo.HideBannerAd);
        Button("ShowInterstitial", canvas, demo.showInterstitial);
        Button("ShowRewardedVideo", canvas, demo.showRewardedVideo);
        Button("TestSuite", canvas, demo.showMediationTestSuit);
        Button("LogEvent", canvas, demo.LogEventButtonclicked);
        Button("ChartboostInterstitial", canvas, ads.showChartboostInterstitial);
    }
}
