// Plays Gameplay screen 4 (the main motor) from its start through typed commands, as a player would.
using System;
using UnityEngine;
using Xunit;

public class MainMotorAttachTests
{
    /// <summary>
    /// One command a line; a move to a bare coordinate such as 1000 150 drops an item away from its
    /// place, to see where it goes.
    /// </summary>
    const string Script = @"wait 3
press drill
move hole
release
wait 0.5
press drill
wait 2.5
release
wait 5
press motor
move motorPlace
release
wait 5
press gear
move 1000 150
release
wait 0.5
look
press gear
move gearPlace
release
wait 6
press leftScrew
move leftScrewPlace
release
wait 3
press leftScrewDriver
move 1000 600
release
wait 0.5
look
press leftScrewDriver
move leftScrewHead
wait 2.5
release
wait 5
press rightScrew
move rightScrewPlace
release
wait 3
press rightScrewDriver
move rightScrewHead
wait 2.5
release
wait 4
tap Back";

    [Fact]
    public void DrillMotorGearAndTwoScrewsOpenStickWithBottle()
    {
        var output = Play.Run("Gameplay", Play.Prefs("GameState=3"), Script);
        // Returns the text from the last "> from" echo up to the next "> to" echo, or to the end
        // if there is none; starting at index 2 skips the from echo itself. Between("press drill",
        // "release") therefore starts at the second press drill and spans its 2.5 s wait.
        string Between(string from, string to) { var s = Play.After(output, from); int i = s.IndexOf("> " + to, 2); return i < 0 ? s : s.Substring(0, i); }

        Assert.Contains("LoopEffects plays drill", Between("press drill", "release"));
        // The gear released at 1000 150 is found at 1017 305 by the next press.
        Assert.Contains("gear at 1017 305", Between("move 1000 150", "press gear"));
        // A screwdriver dropped at 1000 600 earns no stars and lies at 947 235.
        var miss = Between("move 1000 600", "press leftScrewDriver");
        Assert.DoesNotContain("[stars]", miss);
        Assert.Contains("leftScrewDriver at 947 235", miss);
        foreach (var side in new[] { "left", "right" })
        {
            // Each screwdriver is held on its screw head for 2.5 s before release; sound, stars
            // and the task-complete sound must all come inside that span.
            var turn = Between("move " + side + "ScrewHead", "release");
            Assert.Contains("LoopEffects plays screwDriver", turn);
            Assert.Contains("[stars] " + side + "ScrewHeadStars", turn);
            Assert.Contains("Success plays oneTaskComplete", turn);
        }
        int next = output.IndexOf("[analytics] Flurry event StickWithMotor-Scene-Load", StringComparison.Ordinal);
        Assert.True(next > 0, output);
        Assert.Contains("[ads] interstitial shown", output.Substring(next));
        Assert.DoesNotContain("[error]", output);
        Assert.Contains("[scene] MainMenu", Play.After(output, "tap Back"));
        // Finishing the screen saves GameState 4, one past the starting 3.
        Assert.Equal(4, PlayerPrefs.GetInt("GameState"));
    }
}
