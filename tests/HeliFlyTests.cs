/*
 * From GameState 8, switches the helicopter on and off and checks that OnOff is then refused. Home
 * is hidden at 42 s but shown by 43.5 s, and it returns to the menu with progress reset to -1.
 */
using UnityEngine;
using Xunit;

public class HeliFlyTests
{
    [Fact]
    public void FlyingThenHomeClearsProgress()
    {
        var steps = Play.Steps(Play.Run("Gameplay", Play.Prefs("GameState=8"), "wait 1\ntap OnOff\ntap OnOff\nwait 41\nlook\nwait 1.5\nlook\ntap Home\nwait 0.1"));
        Assert.Contains("[sound] LoopEffects plays heliFlying", steps[2]);
        Assert.Contains("'OnOff' can't be touched now", steps[3]);
        Assert.DoesNotContain("button Home", steps[5]);
        Assert.Contains("button Home", steps[7]);
        Assert.Contains("[scene] MainMenu", steps[8]);
        Assert.Equal(-1, PlayerPrefs.GetInt("GameState"));
    }
}
