// Plays Gameplay screen 7 (the upper wing) from its start through typed commands, as a player would.
using UnityEngine;
using Xunit;

public class UpperWingAttachTests
{
    /// <summary>
    /// Builds one stick's commands for prefix p. It cuts and bins the right corner, then the left
    /// corner, then places the combined stick. Any mistake text goes in after the 2.2 s wait, and
    /// it must begin with a newline.
    /// </summary>
    static string Stick(string p, string mistake = "") => $@"
press {p}Cutter
move {p}CutterPlace0
release
wait 0.6
tap {p}Cutter
wait 4.5
press {p}CornerRight
move {p}DustbinRight
release
wait 1.5
press {p}Cutter
move {p}CutterPlace2
release
wait 0.6
tap {p}Cutter
wait 4.5
press {p}CornerLeft
move {p}DustbinLeft
release
wait 2.2{mistake}
press {p}Combined
move {p}CombinedPlace
release";

    [Fact]
    public void PlaysTheWholeScreenAndOpensPipeCutting()
    {
        // Starting at GameState 6 should leave it at 7 once the wing is placed.
        var prefs = Play.Prefs("GameState=6");
        // Only stick1 gets a mistake: a wrong drag to 667 200 followed by a look.
        var output = Play.Run("Gameplay", prefs, @"
wait 6.2
press capIron
move capCentre
release
press capIron
wait 2.2
release
wait 4.5
press holedCap
move holedCapPlace
release
wait 6.5" + Stick("stick1", @"
press stick1Combined
move 667 200
release
wait 0.6
look") + @"
wait 6.5" + Stick("stick2") + @"
wait 3.2
press capBack
move capBackPlace
release
wait 3.2
press capGlueGun
move capGlueGunPlace
release
wait 0.6
tap capGlueGun
wait 7
press upperStick
move upperStickPlace
release
wait 3.2
press lowerStick
move lowerStickPlace
release
wait 22.5
press wing
move wingPlace
release
wait 1.2
tap Back");
        Assert.DoesNotContain("[error]", output);
        // These two lines keep only the output from the wrong drag up to the corrected press of
        // stick1Combined.
        var mistake = output.Substring(output.IndexOf("> move 667 200"));
        mistake = mistake.Substring(0, mistake.IndexOf("> press stick1Combined"));
        // The misplaced stick is reported at 667 375, and no completion sound plays for it.
        Assert.Contains("stick1Combined at 667 375", mistake);
        Assert.DoesNotContain("oneTaskComplete", mistake);
        Assert.Contains("[analytics] Flurry event PipeCutting-Scene-Load", output);
        // The search starts from the echoed tap Back, so the scene change must come after it.
        Assert.Contains("[scene] MainMenu", Play.After(output, "tap Back"));
        Assert.Equal(7, PlayerPrefs.GetInt("GameState"));
    }
}
