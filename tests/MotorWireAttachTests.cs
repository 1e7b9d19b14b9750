/*
 * From GameState 1, places and solders the green wire and then the red one. It checks that a wire
 * dropped at 500 500 ends at 317 445, that pressing a placed iron plays the burning sound, and
 * that a held iron follows the pointer but goes to 1087 130 once released. Finishing shows an
 * interstitial, opens the next screen and saves GameState 2.
 */
using UnityEngine;
using Xunit;

public class MotorWireAttachTests
{
    [Fact]
    public void SolderingBothWiresOpensStickCut4Box()
    {
        var output = Play.Run("Gameplay", Play.Prefs("GameState=1"), @"wait 4.5
press greenWire
move 500 500
release
wait 0.3
look
press greenWire
move greenWirePlace
release
wait 3
press greenIron
move greenSolderPoint
release
wait 1
press greenIron
wait 2.5
release
wait 5
press redWire
move redWirePlace
release
wait 3
press redIron
move 700 300
look
release
wait 0.5
look
press redIron
move redSolderPoint
release
wait 1
press redIron
wait 2.5
release
wait 3
tap Back");
        var steps = Play.Steps(output);
        Assert.Contains("greenWire at 317 445", steps[6]);
        Assert.Contains("[sound] LoopEffects plays burning", steps[15]);
        Assert.Contains("redIron at 700 300", steps[25]);
        Assert.Contains("redIron at 1087 130", steps[28]);
        Assert.Contains("[ads] interstitial shown", Play.After(output, "wait 3"));
        Assert.Contains("[analytics] Flurry event StickCut4Box-Scene-Load", output);
        Assert.Equal(2, PlayerPrefs.GetInt("GameState"));
        Assert.DoesNotContain("[error]", output);
    }
}
