// Plays Gameplay screen 8 (pipe cutting) from its start as a player types it.
using UnityEngine;
using Xunit;

public class PipeCuttingTests
{
    /// <summary>
    /// Each fragment ends in a newline, so fragments can be joined straight into one command
    /// script.
    /// </summary>
    static string Drag(string item, string place) => $"press {item}\nmove {place}\nrelease\n";
    /// <summary>
    /// Glue("stand1GlueRightGun") drags the gun to stand1GlueRightGunPlace and then taps it to
    /// apply the glue.
    /// </summary>
    static string Glue(string gun) => Drag(gun, gun + "Place") + $"tap {gun}\n";

    /// <summary>
    /// Builds one stand from pipe n: two cuts, the pieces and front pipe placed, then glue and
    /// sticks. With mistake set, stand n's right stick is pressed before the front pipe is placed,
    /// which should be refused.
    /// </summary>
    static string Stand(int n, bool mistake) =>
        Drag($"pipe{n}Cutter", $"pipe{n}CutterPlace0") + $"wait 1\ntap pipe{n}Cutter\nwait 4\n"
        + Drag($"pipe{n}CornerRight", $"pipe{n}DustbinRight") + "wait 2\n"
        + Drag($"pipe{n}Cutter", $"pipe{n}CutterPlace1") + $"wait 1\ntap pipe{n}Cutter\nwait 5\n"
        + Drag($"pipe{n}PieceRight", $"pipe{n}PieceRightPlace") + "wait 1.5\n"
        + Drag($"pipe{n}PieceLeft", $"pipe{n}PieceLeftPlace") + "wait 6\n"
        + (mistake ? $"press stand{n}RightStick\n" : "")
        + Drag($"stand{n}FrontPipeRight", $"stand{n}FrontPipeRightPlace") + "wait 3.5\n"
        + Glue($"stand{n}GlueRightGun") + "wait 4\n"
        + Drag($"stand{n}RightStick", $"stand{n}RightStickPlace") + "wait 4\n"
        + Glue($"stand{n}GlueLeftGun") + "wait 4\n"
        + Drag($"stand{n}LeftStick", $"stand{n}LeftStickPlace") + "wait 20\n"
        + Glue($"stand{n}GlueRightUpGun") + "wait 7\n"
        + Glue($"stand{n}GlueLeftUpGun") + "wait 15\n";

    [Fact]
    public void BothStandsGoOnTheHelicopterAndHeliFlyOpens()
    {
        // Stand 1 carries the early press, so exactly one refused touch is expected; the stands,
        // cell and battery then go on the helicopter.
        var commands = "wait 7\n" + Stand(1, true) + Stand(2, false)
            + Drag("backStand", "backStandPlace") + "wait 3.5\n"
            + Drag("frontStand", "frontStandPlace") + "wait 20\n"
            + Drag("cell", "cellPlace") + "wait 3.5\n"
            + Glue("glueBatteryGun") + "wait 5\n"
            + Drag("battery", "batteryPlace") + "wait 17.2\ntap Back";
        var output = Play.Run("Gameplay", Play.Prefs("GameState=7"), commands);

        Assert.DoesNotContain("[error]", output);
        int m = output.IndexOf("> press stand1RightStick");
        // The text runs from the early press's echo up to the next command's echo.
        var mistake = output.Substring(m, output.IndexOf("\n> ", m) - m);
        Assert.Contains("can't be touched now", mistake);
        // The refused stick must not be picked up, so no pickup sound appears.
        Assert.DoesNotContain("itemPick", mistake);
        // The last release is the battery's, and the next screen's load and ad must follow it.
        var end = output.Substring(output.LastIndexOf("> release"));
        Assert.Contains("[analytics] Flurry event HelicopeterFlying-Scene-Load", end);
        Assert.Contains("[ads] interstitial shown", end);
        Assert.Contains("[scene] MainMenu", Play.After(output, "tap Back"));
        // Finishing pipe cutting saves GameState 8, one past the starting 7.
        Assert.Equal(8, PlayerPrefs.GetInt("GameState"));
    }
}
