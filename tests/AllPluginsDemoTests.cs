/*
 * Runs the AllPluginsDemo scene with 250 saved coins and checks the banner and interstitial state
 * texts step by step. It also checks that the rewarded video adds 100 coins, making 350, and that
 * the test suite, event and Chartboost buttons log their lines; a second run on the same prefs
 * file shows the 350 coins were kept.
 */
using UnityEngine;
using Xunit;

public class AllPluginsDemoTests
{
    [Fact]
    public void DemoShowsAdStatesAndKeepsRewardedCoins()
    {
        var prefs = Play.Prefs("totalcoins=250");
        var steps = Play.Steps(Play.Run("AllPluginsDemo", prefs, "look\ntap ShowBanner\nlook\nwait 3\nlook\ntap ShowInterstitial\nlook\ntap HideBanner\ntap ShowRewardedVideo\nlook\ntap TestSuite\ntap LogEvent\ntap ChartboostInterstitial"));
        Assert.Contains("text Coins: 250", steps[1]);
        Assert.DoesNotContain("BannerState", steps[1]);
        Assert.Contains("text BannerState: Banner Ad State show", steps[3]);
        // Three seconds after the banner is shown, its state text is gone again.
        Assert.DoesNotContain("BannerState", steps[5]);
        Assert.Contains("text InterstitialState: Interstitial Ad State show", steps[7]);
        Assert.Contains("[ads] banner hidden", steps[8]);
        Assert.Contains("text Coins: 350", steps[10]);
        Assert.Contains("[ads] mediation test suite", steps[11]);
        Assert.Contains("[analytics] Flurry event PlayBtnClicked", steps[12]);
        Assert.Contains("[ads] Chartboost interstitial shown", steps[13]);
        Assert.Contains("text Coins: 350", Play.Run("AllPluginsDemo", prefs, "look"));
    }
}
