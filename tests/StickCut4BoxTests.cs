/*
 * From GameState 2, cuts two sticks into pieces and sets them, assembles and glues the box sticks,
 * and cuts the box's four corners. It checks that stickFall plays twice and that BoxStick4,
 * pressed too early, is refused. Held items must show at the given points, GlueStars must come
 * exactly once, and tapping the glue gun before it is placed must apply no glue. The end opens the
 * next screen and saves GameState 3.
 */
using System.Linq;
using Xunit;

public class StickCut4BoxTests
{
    /// <summary>
    /// One cut: drag the cutter to its place, tap it a second later, then drag the cut-off piece to
    /// its dustbin.
    /// </summary>
    static string Cut(string cutter, string place, string piece, string dustbin) =>
        $"press {cutter}\nmove {place}\nrelease\nwait 1\ntap {cutter}\nwait 4\npress {piece}\nmove {dustbin}\nrelease\nwait 2\n";

    /// <summary>
    /// Two corner cuts, then a middle cut whose held cutter is looked at, then both middle pieces
    /// placed.
    /// </summary>
    static string Stick(string p) => "wait 6.5\n"
        + Cut(p + "Cutter", p + "CutterPlace0", p + "CornerRight", p + "DustbinRight")
        + Cut(p + "Cutter", p + "CutterPlace2", p + "CornerLeft", p + "DustbinLeft")
        + $"press {p}Cutter\nmove {p}CutterPlace1\nlook\nrelease\nwait 1\ntap {p}Cutter\nwait 5\n"
        + $"press {p}PieceRight\nmove {p}PieceRightPlace\nrelease\nwait 1.5\npress {p}PieceLeft\nmove {p}PieceLeftPlace\nrelease\n";

    [Fact]
    public void CutsGluesAndCutsTheBoxThenOpensMainMotorAttach()
    {
        // BoxStick4 is pressed before BoxStick3 is placed, and GlueGun is tapped before it is
        // dragged; the glue area is then rubbed up and down five times.
        var commands = Stick("Stick1") + Stick("Stick2") + @"wait 6
press BoxStick1
move BoxStick1Place
look
release
press BoxStick2
move BoxStick2Place
release
press BoxStick4
press BoxStick3
move BoxStick3Place
release
wait 4
tap GlueGun
wait 0.5
press GlueGun
move GlueGunPlace
look
release
wait 1
tap GlueGun
wait 12
press GlueArea
move 604 683
move 604 557
move 604 683
move 604 557
move 604 683
release
wait 2
press BoxStick4
move BoxStick4Place
release
wait 19
" + string.Concat(new[] { "RU", "LU", "RD", "LD" }.Select(c => Cut("BoxCutter", $"Box{c}CutPlace", $"Box{c}Corner", $"Box{c}Dustbin")))
          + "wait 1\ntap Back";
        var output = Play.Run("Gameplay", Play.Prefs("GameState=2"), commands);

        // Counting split parts minus one gives the number of times stickFall plays.
        Assert.Equal(2, output.Split("plays stickFall").Length - 1);
        Assert.Contains("'BoxStick4' can't be touched now", output);
        foreach (var held in new[] { "Stick1Cutter at 667 431", "BoxStick1 at 604 200", "GlueGun at 457 654" })
            Assert.Contains(held, output);
        Assert.Equal(1, output.Split("[stars] GlueStars").Length - 1);
        // The span from the first tap on GlueGun to the first press of it covers only the early
        // tap.
        int early = output.IndexOf("> tap GlueGun"), drag = output.IndexOf("> press GlueGun");
        Assert.DoesNotContain("glueApply", output.Substring(early, drag - early));
        int load = output.IndexOf("MainMotorAttach-Scene-Load");
        Assert.True(load > 0, output);
        Assert.DoesNotContain("[error]", output);
        Assert.Contains("[scene] MainMenu", Play.After(output, "tap Back"));
        Assert.Equal(3, UnityEngine.PlayerPrefs.GetInt("GameState"));
    }
}
