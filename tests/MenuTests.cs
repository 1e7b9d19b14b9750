/*
 * Checks the menu flow: Splash leads to MainMenu between 0.9 and 1.1 s, and Play shows an
 * interstitial before Gameplay loads. The settings panel toggles Music and Sound, saves both as 0
 * or 1 in PlayerPrefs, and its Reset sets GameState to -1. Exit asks first and quits only on OK.
 * Each check reads Play.Steps, where steps[i] holds what the i-th command printed.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashOpensTheMenuAndPlayOpensGameplay()
    {
        var output = Play.Run("Splash", Play.Prefs(), "wait 0.9\nwait 0.2\ntap Play\nwait 0.1");
        var steps = Play.Steps(output);
        Assert.Contains("[ads] banner shown at the bottom", steps[0]);
        Assert.Contains("[analytics] Flurry event GameLaunch", steps[0]);
        Assert.Contains("[push] OneSignal initialised", steps[0]);
        // After 0.9 s the menu has not loaded yet; the next 0.2 s brings it.
        Assert.DoesNotContain("[scene] MainMenu", steps[1]);
        Assert.Contains("[scene] MainMenu", steps[2]);
        Assert.Contains("[sound] BG plays bgMainMenu", steps[2]);
        Assert.Contains("[analytics] Flurry event MainMenu-Scene-Load", steps[2]);
        // The Play tap and the 0.1 s wait after it are joined, so the check does not depend on
        // which of the two the interstitial and the scene load fall into.
        var play = steps[3] + steps[4];
        Assert.Contains("[analytics] Flurry event Play-Btn-Click", play);
        Assert.True(play.IndexOf("[ads] interstitial shown") < play.IndexOf("[scene] Gameplay"));
        Assert.Contains("[analytics] Flurry event Gameplay-Scene-Load", play);
        Assert.DoesNotContain("[error]", output);
    }

    [Fact]
    public void SettingsToggleMusicAndSoundAndResetProgress()
    {
        var prefs = Play.Prefs("GameState=4");
        var steps = Play.Steps(Play.Run("MainMenu", prefs, "tap Settings\ntap Music\nlook\ntap Music\ntap Sound\ntap Reset\ntap Yes\ntap Music\ntap Close\nlook"));
        Assert.Contains("[ads] interstitial shown", steps[1]);
        Assert.Contains("[sound] BG paused", steps[2]);
        Assert.Contains("button Music (musicOff)", steps[3]);
        Assert.Contains("[sound] BG plays bgMainMenu", steps[4]);
        // Once Sound is off, tapping Sound plays no button click.
        Assert.DoesNotContain("plays normalBtn", steps[5]);
        Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
        Assert.DoesNotContain("[sound]", steps[6] + steps[7]);
        Assert.Equal(-1, PlayerPrefs.GetInt("GameState"));
        // Music was tapped three times: off, on, then off again, leaving 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Music", 1));
        Assert.DoesNotContain("button Close", steps[10]);

        // A second run on the same prefs file starts with music and sound both off, so nothing
        // plays at all, not even on Play.
        var restart = Play.Steps(Play.Run("MainMenu", prefs, "tap Play\nwait 0.1"));
        Assert.DoesNotContain(" plays ", restart[0]);
        Assert.DoesNotContain("plays playBtn", restart[1]);
        Assert.Contains("[scene] Gameplay", restart[1]);
    }

    [Fact]
    public void ExitAsksFirstThenQuits()
    {
        var steps = Play.Steps(Play.Run("MainMenu", Play.Prefs(), "tap Exit\ntap Cancel\nlook\ntap Exit\ntap OK\nlook"));
        Assert.Contains("[ads] interstitial shown", steps[1]);
        Assert.DoesNotContain("[app] quit", steps[2]);
        Assert.DoesNotContain("button OK", steps[3]);
        Assert.Contains("[app] quit", steps[5]);
        // Six entries mean the start plus five echoes: the closing look is never echoed, because
        // the quit ends the run.
        Assert.Equal(6, steps.Length);
    }
}
