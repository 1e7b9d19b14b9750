// Plays Gameplay screen 5 (sticks on the bottle) from its start, with two harmless mistakes.
using UnityEngine;
using Xunit;

public class StickWithBottleTests
{
    /// <summary>
    /// The script holds two mistakes. It drops rightStick at 667 400 and then presses leftStick
    /// before rightStick is placed. Later it presses upperStick before topGlueGun is used.
    /// </summary>
    const string Commands = @"wait 4.5
press cutter
move cutterPlace
release
wait 0.5
tap cutter
wait 5.5
press rightStick
move 667 400
release
wait 0.5
look
press leftStick
press rightStick
move rightStickPlace
release
wait 3.5
press leftStick
move leftStickPlace
release
wait 4
press bottomGlueGun
move bottomGlueGunPlace
release
wait 0.5
tap bottomGlueGun
wait 7
press fullStick
move fullStickPlace
release
wait 4
press upperStick
press topGlueGun
move topGlueGunPlace
release
wait 0.5
tap topGlueGun
wait 7
press upperStick
move upperStickPlace
release
wait 24
press box
move boxPlace
release
wait 4.5
press boxGlueGun
move boxGlueGunPlace
release
wait 0.5
tap boxGlueGun
wait 7
press stickBundle
move stickBundlePlace
release
wait 20
press stripGlueGun
move stripGlueGunPlace
release
wait 0.5
tap stripGlueGun
wait 7
press rightStrip
move rightStripPlace
release
wait 4
press leftStrip
move leftStripPlace
release
wait 15.6
tap Back";

    [Fact]
    public void SticksAndBottleThenBackWing()
    {
        // The prefs start GameState at 4, and the last assertion expects 5 after the screen ends.
        var output = Play.Run("Gameplay", Play.Prefs("GameState=4"), Commands);
        var nl = System.Environment.NewLine;

        // The look output is cut at the next echoed "> press", so only the lines from that look
        // are searched.
        var look = Play.After(output, "look");
        // rightStick is reported at 772 585, not where it was dropped at 667 400.
        Assert.Contains("  rightStick at 772 585", look.Substring(0, look.IndexOf("> press")));
        // Each early press is followed directly by a refusal line naming that object.
        Assert.Contains("> press leftStick" + nl + "'leftStick' can't be touched now", output);
        Assert.Contains("> press upperStick" + nl + "'upperStick' can't be touched now", output);
        Assert.Contains("[stars] upperStickStars", output);
        Assert.Contains("[stars] leftStripStars", output);
        Assert.Contains("[analytics] Flurry event BackWing-Scene-Load", output);
        // The MainMenu scene load must be the last line, coming after tap Back.
        Assert.EndsWith("[scene] MainMenu" + nl, output);
        Assert.Equal(5, PlayerPrefs.GetInt("GameState"));
        Assert.DoesNotContain("[error]", output);
    }
}
