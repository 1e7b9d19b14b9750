// Plays Gameplay screen 6 (the back wing) from its start through typed commands, one job step a line.
using System;
using UnityEngine;
using Xunit;

public class BackWingTests
{
    /// <summary>
    /// Each semicolon becomes a line break at the Replace below, so every entry here is a separate
    /// host command; the lone press StickPieceRight is a touch made before that piece may be taken.
    /// </summary>
    const string Steps = @"wait 7
press StickCutter;move StickCutterPlace0;release;wait 1;tap StickCutter;wait 4
press StickCornerRight;move StickDustbinRight;release;wait 2
press StickCutter;move StickCutterPlace2;release;wait 1;tap StickCutter;wait 4
press StickCornerLeft;move StickDustbinLeft;release;wait 2
press StickCutter;move StickCutterPlace1;release;wait 1;tap StickCutter;wait 5
press StickPieceRight
press StickPieceLeft;move StickPieceLeftPlace;release;wait 2
press StickPieceRight;move StickPieceRightPlace;release;wait 3
press Drill;move 700 650;release;wait 1
press Drill;move upperDrillPoint;release;wait 1;press Drill;wait 2.5;release;wait 1
press Drill;move lowerDrillPoint;release;wait 1;press Drill;wait 2.5;release;wait 7
press upperGlueGun;move upperGlueGunPlace;release;wait 1;tap upperGlueGun;wait 7
press upperWing;move upperWingPlace;release;wait 21
press lowerGlueGun;move lowerGlueGunPlace;release;wait 1;tap lowerGlueGun;wait 7
press lowerWing;move lowerWingPlace;release;wait 26
press motorGlueGun;move motorGlueGunPlace;release;wait 1;tap motorGlueGun;wait 5
press motor;move motorPlace;release;wait 19
press wing;move wingPlace;release;wait 6
press blackCap;move blackCapPlace;release;wait 4
tap Back";

    [Fact]
    public void WholeScreenOpensUpperWingAttachAndBackSavesState6()
    {
        // The prefs file starts Gameplay from a saved GameState of 5, and the whole run should
        // leave 6.
        var output = Play.Run("Gameplay", Play.Prefs("GameState=5"), Steps.Replace(";", "\n"));

        // The early press of StickPieceRight is refused instead of being picked up.
        Assert.Contains("'StickPieceRight' can't be touched now", output);
        // An ordinal search finds where the next screen's load event is logged; the interstitial
        // must come after that point, not before it.
        int next = output.IndexOf("Flurry event UpperWingAttach-Scene-Load", StringComparison.Ordinal);
        Assert.True(next > 0, output);
        Assert.Contains("[ads] interstitial", output.Substring(next));
        Assert.DoesNotContain("[error]", output);
        // After gives the text from the last "> tap Back" echo, so only what Back caused is
        // checked.
        Assert.Contains("[scene] MainMenu", Play.After(output, "tap Back"));
        // PlayerPrefs is read in this process once the run is over, so it holds what the game
        // saved.
        Assert.Equal(6, PlayerPrefs.GetInt("GameState"));
    }
}
