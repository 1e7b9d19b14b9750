/*
 * Plays the first Gameplay screen from empty prefs: cuts the cap, bottom and strip off the bottle
 * and drops each in its dustbin. It checks that a cutter let go at 620 515 lies at 352 515 half a
 * second later, and that the end opens the motor wire screen and saves GameState 1.
 */
using UnityEngine;
using Xunit;

public class CutBottleTests
{
    [Fact]
    public void CuttingTheBottleOpensMotorWireAttach()
    {
        var output = Play.Run("Gameplay", Play.Prefs(), @"wait 6.5
press capCutter
move 620 515
release
wait 0.5
look
press capCutter
move 880 515
release
wait 2.5
press cap
move 400 400
release
wait 1
press cap
wait 0.6
move capDustbin
release
wait 4
press bottomCutter
move 880 235
release
wait 2.5
press bottom
wait 0.6
move bottomDustbin
release
wait 3.5
press stripCutter
move 880 375
release
wait 2.5
press strip
wait 0.6
move stripDustbin
release
wait 3
tap Back
tap Play");
        var steps = Play.Steps(output);
        Assert.Contains("capCutter at 352 515", steps[6]);
        Assert.DoesNotContain("capBlock1", steps[6]);
        Assert.Contains("capBlock2", steps[6]);
        Assert.Contains("[stars] capStars", steps[8]);
        // The last "> wait 3" echo is the final one, even though "> wait 3.5" also begins with
        // that text.
        Assert.Contains("[analytics] Flurry event MotorWireAttach-Scene-Load", Play.After(output, "wait 3"));
        Assert.Contains("[scene] Gameplay", Play.After(output, "tap Play"));
        Assert.Equal(1, PlayerPrefs.GetInt("GameState"));
        Assert.DoesNotContain("[error]", output);
    }
}
