/*
 * Plays the Tools screen from typed commands and checks two tasks through the per-step output from
 * Play.Steps. One test scrubs two dirt spots with a pause in between, and the other drags the
 * unscrew tool over two screws.
 */
using UnityEngine;
using Xunit;

public class ToolsTests
{
    [Fact]
    public void CleaningBothSpotsShowsTheTick()
    {
        var steps = Play.Steps(Play.Run("Tools", Play.Prefs(), @"wait 1.2
press cleanTool
move dirt1
wait 3
release
wait 0.5
look
press cleanTool
look
move dirt1
wait 6
move dirt2
wait 8.5
release
look"));
        // The first scrub is released early, so cleanTool is reported at 387 165 and cleanProgress
        // at only 20% before scrubbing resumes.
        Assert.Contains("cleanTool at 387 165", steps[7]);
        Assert.Contains("bar cleanProgress: 20%", steps[9]);
        Assert.Contains("[stars] cleanStars", steps[11]);
        Assert.Contains("[sound] Success plays oneTaskComplete", steps[13]);
        Assert.Contains("text tick: done", steps[15]);
        // When both spots are clean, the final look no longer lists cleanTool.
        Assert.DoesNotContain("cleanTool", steps[15]);
    }

    [Fact]
    public void UnscrewingBothScrewsStopsTheTool()
    {
        var steps = Play.Steps(Play.Run("Tools", Play.Prefs(), "wait 0.1\npress unscrewTool\nmove screw1\nwait 2\nmove screw2\nwait 2\nrelease\nlook"));
        // A screw's stars may appear in the move step or the wait after it, so each check joins
        // two adjacent steps.
        Assert.Contains("[stars] unscrewStars", steps[3] + steps[4]);
        Assert.Contains("[stars] unscrewStars", steps[5] + steps[6]);
        Assert.DoesNotContain("unscrewTool", steps[8]);
    }
}
