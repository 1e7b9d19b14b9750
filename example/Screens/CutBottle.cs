// Gameplay screen 1, cut the bottle: the full bottle, then three cutting tasks (cap, bottom, strip),
// each a row of line blocks cut by a CBWCutter, a piece that flies off and its dustbin.
using UnityEngine;
using UnityEngine.Events;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the cut-the-bottle screen onto root and returns root. A CutBottleController holds the
    /// full bottle sprite and the three task objects, and a TuttorialsController owns six hint
    /// objects, a cut hint and a dustbin hint for each task. Each BottleCut call receives four hint
    /// show/hide callbacks from that tutorial controller and one completion callback on the
    /// CutBottleController. Only the row height differs between tasks: cap at y = 2, strip at y = 0
    /// and bottom at y = -2.
    /// </summary>
    static GameObject CutBottleScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<CutBottleController>();
        c.gameplayScript = gc;
        c.bottleFull = Obj("bottleFull", root, 0, 0, false).Sprite();
        c.bottleFull.Add<Animator>();
        var t = root.Add<CutBottle.TuttorialsController>();
        t.capCut = Hint("capCutHint", root); t.capDustbin = Hint("capDustbinHint", root);
        t.bottomCut = Hint("bottomCutHint", root); t.bottomDustbin = Hint("bottomDustbinHint", root);
        t.stripCut = Hint("stripCutHint", root); t.stripDustbin = Hint("stripDustbinHint", root);
        c.capCutObj = BottleCut("cap", root, 2f, t.enableCapCutTuttorial, t.disableCapCutTuttorial, t.enableCapDustbinTuttorial,
            t.disableCapDustbinTuttorial, c.capCutComplete);
        c.bottomCutObj = BottleCut("bottom", root, -2f, t.enableBottomCutTuttorial, t.disableBottomCutTuttorial, t.enableBottomDustbinTuttorial,
            t.disableBottomDustbinTuttorial, c.bottomCutComplete);
        c.stripCutObj = BottleCut("strip", root, 0f, t.enableStripCutTuttorial, t.disableStripCutTuttorial, t.enableStripDustbinTuttorial,
            t.disableStripDustbinTuttorial, c.stripCutComplete);
        return root;
    }

    /// <summary>One cutting task: a row of four blocks at height y from x = -2.25 to 2.25, cut left to right.</summary>
    static GameObject BottleCut(string p, GameObject root, float y, UnityAction cutHintOn, UnityAction cutHintOff,
        UnityAction dustbinHintOn, UnityAction dustbinHintOff, UnityAction complete)
    {
        // The task object is the parent of everything below, so each task's line, cutter, piece,
        // bar and dustbin sit under one object named from p, for example "capCut".
        var task = Obj(p + "Cut", root).Add<CutBWCutterController>();
        task.lines = Obj(p + "Line", task.gameObject, 0, y, false);
        // Block i is placed at x = -2.25 + 1.5 * i, so i = 0..3 gives -2.25, -0.75, 0.75 and 2.25.
        // Each block gets a 0.3 by 0.3 box and a CBWLineCut component.
        for (int i = 0; i < 4; i++)
            Obj(p + "Block" + (i + 1), task.lines, -2.25f + 1.5f * i, 0).Box(0.3f, 0.3f).Add<CBWLineCut>();
        // The cutter starts at x = -4.5, left of the first block at -2.25, on the same height as
        // the line.
        var cutter = Obj(p + "Cutter", task.gameObject, -4.5f, y, false).Sprite().Box(1, 1, false, false);
        cutter.Slide(-6, 0);
        var cbw = cutter.Add<CBWCutter>();
        cbw.cutBWCutterScript = task;
        cbw.enableColliderWithInitValues = true;
        // The blade is a separate child of the cutter with its own box, and its CBWCutterCollider
        // reports back to the same task as the cutter does.
        cbw.cutterCollider = Obj(p + "Blade", cutter, 0, 0, false).Box(0.2f, 0.2f, true);
        cbw.cutterCollider.Add<CBWCutterCollider>().cutBWCutterScript = task;
        // The cut hint is hidden as soon as the player presses on the cutter.
        cbw.onMouseDown.On(cutHintOff);
        task.cutter = cutter;
        task.progressBar = ProgressBar(p + "Progress", task.gameObject, 0, 4f);
        // The cut piece is created before the dustbin because Dustbin receives it as an argument.
        // It sits one unit above the row and the remaining part one unit below, so the cap (y = 2)
        // gets 3 and 1.
        task.cuttedPiece = Obj(p, task.gameObject, 0, y + 1f, false).Sprite();
        task.cuttedPiece.Add<TweenRotation>().to = new Vector3(0, 0, 180);
        // The 180-degree rotation is added disabled so it does not play until something enables
        // it.
        task.cuttedPiece.GetComponent<TweenRotation>().enabled = false;
        task.otherCuttedPiece = Obj(p + "Rest", task.gameObject, 0, y - 1f, false).Sprite();
        // This position is the same (4, 1) for all three tasks, whatever their row height.
        task.cuttedItemAnimPos = new Vector3(4f, 1f, 0);
        task.particalStars = Stars(p + "Stars", task.gameObject);
        // Every task's dustbin is at (6.5, -3).
        task.dustbinScript = Dustbin(p + "Dustbin", task.gameObject, 6.5f, -3f, task.cuttedPiece);
        task.onStartTask.On(cutHintOn);
        // The dustbin's start event is forwarded to the task. The task's own onDustbinStart, wired
        // below, is what shows the dustbin hint.
        task.dustbinScript.onDustbinTaskStart.On(task.dustbinTaskStart);
        task.onDustbinStart.On(dustbinHintOn);
        task.dustbinScript.onDustbinTaskComplete.On(task.taskComplete);
        // When the dustbin task finishes, the task completes. Its onTaskComplete then hides the
        // dustbin hint and calls the screen controller's completion for this task.
        task.onTaskComplete.On(dustbinHintOff, complete);
        return task.gameObject;
    }
}
