// Gameplay screen 8, pipe cutting: two stands, each cut from a pipe and built with sticks, front
// pipes and glue; then both stands, a cell and a glued battery go onto the helicopter.
using PipeCutting;
using UnityEngine;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the pipe-cutting screen. Two identical stands are built by Stand, named "stand1" and
    /// "stand2", and each reports stand1Complete or stand2Complete on PipeCuttingController. The
    /// StandWithHelicopterController part then collects four drags and one glue: back and front
    /// stands, cell, battery, and glue on the battery. Its onTaskComplete calls standAttached. All
    /// hints come from one TuttorialsController shared by both stands and the helicopter part, and
    /// each finished step hides every hint.
    /// </summary>
    static GameObject PipeCuttingScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<PipeCuttingController>();
        c.gameplayScript = gc;
        var t = root.Add<TuttorialsController>();
        t.strawHeadCut = Hint("headCutHint", root); t.strawDustbin = Hint("dustbinHint", root);
        t.strawCenterCut = Hint("centerCutHint", root); t.strawRDrag = Hint("rightPieceHint", root);
        t.strawLDrag = Hint("leftPieceHint", root); t.strawRBackDrag = Hint("rightStickHint", root);
        t.strawLBackDrag = Hint("leftStickHint", root); t.glueRight = Hint("glueRightHint", root);
        t.glueLeft = Hint("glueLeftHint", root); t.strawFullDrag = Hint("frontPipeHint", root);
        t.glueRUp = Hint("glueRightUpHint", root); t.glueLUp = Hint("glueLeftUpHint", root);
        t.cellDrag = Hint("cellHint", root); t.batteryDrag = Hint("batteryHint", root);
        t.glueBattery = Hint("glueBatteryHint", root); t.standDrag = Hint("standHint", root);
        // Both stands get the same coordinates. Only the names derived from n differ.
        c.standSettingScript = Stand("1", root, gc, t);
        c.standSettingScript.onStandCreated.On(c.stand1Complete);
        c.standSetting2Script = Stand("2", root, gc, t);
        c.standSetting2Script.onStandCreated.On(c.stand2Complete);

        var h = c.standWHeliScript = Obj("standWithHeli", root).Add<StandWithHelicopterController>();
        // The fly tween to (0, 1) and the zoom to 0.6 scale are added disabled, so the assembled
        // helicopter moves only when the controller enables them.
        var fly = h.gameObject.Add<TweenPosition>();
        fly.to = new Vector3(0, 1, 0);
        fly.enabled = false;
        var zoom = h.gameObject.Add<TweenScale>();
        zoom.to = new Vector3(0.6f, 0.6f, 1);
        zoom.enabled = false;
        h.clock = gc.clock;
        h.helicopter = Obj("helicopter", h.gameObject, 0, 1f, false).Sprite();
        h.helicopter.Slide(0, 8);
        // The two stands come from the lower corners, (-6, -3) and (6, -3), to (-1.5, -1) and
        // (1.5, -1). The cell and battery come from the upper corners to (-1, 2) and (1, 2).
        h.backStandScript = DragItem("backStand", h.gameObject, -6f, -3f, -1.5f, -1f, t.enableStandDragTuttorial, t.disableAllTuttorials);
        h.backStandScript.onComplete.On(h.backStandOnPos);
        h.frontStandScript = DragItem("frontStand", h.gameObject, 6f, -3f, 1.5f, -1f, t.enableStandDragTuttorial, t.disableAllTuttorials);
        h.frontStandScript.onComplete.On(h.frontStandOnPos);
        h.attachCellScript = DragItem("cell", h.gameObject, -6f, 3f, -1f, 2f, t.enableCellDragTuttorial, t.disableAllTuttorials);
        h.attachCellScript.onComplete.On(h.cellOnPos);
        // Only the battery passes colliderByScript: true, so its collider handling differs from
        // the other three drags.
        h.attachBatteryScript = DragItem("battery", h.gameObject, 6f, 3f, 1f, 2f, t.enableBatteryDragTuttorial, t.disableAllTuttorials, colliderByScript: true);
        h.attachBatteryScript.onComplete.On(h.batteryOnPos);
        h.glueOnBatteryScript = Glue("glueBattery", h.gameObject, 6f, 0f, 0f, 1f, t.enableGlueBatteryTuttorial, t.disableAllTuttorials);
        h.glueOnBatteryScript.onTaskComplete.On(h.glueApplied);
        h.onTaskComplete.On(c.standAttached);
        return root;
    }

    /// <summary>One stand: its pipe cut (cuts 0 and 1, the head to the right dustbin), then sticks, front pipes and four glues.</summary>
    static StandSettingController Stand(string n, GameObject root, GameplayController gc, TuttorialsController t)
    {
        // p prefixes every child name, for example "stand1RightStick" for n = "1".
        string p = "stand" + n;
        var s = Obj(p, root).Add<StandSettingController>();
        // The stand's own slide to (0, -2) starts disabled.
        var slide = s.gameObject.Add<TweenPosition>();
        slide.to = new Vector3(0, -2f, 0);
        slide.enabled = false;
        s.clock = gc.clock;

        var cut = s.cutFullPipeScript = Obj("pipe" + n + "Cut", s.gameObject).Add<CutFullPipeController>();
        cut.tuttorialsScript = t;
        // StickCut is given the cut controller's callbacks for each step, from the stick falling
        // to both halves reaching position. The returned parts are then copied onto the
        // controller.
        var parts = StickCut(cut.gameObject, "pipe" + n, cut.stickFalled, cut.cutterOnPos, cut.stickPieceCutted,
            cut.rCDustbinTaskComplete, cut.lCDustbinTaskComplete, cut.rightStickOnPos, cut.leftStickOnPos);
        cut.fallingStick = parts.fallingStick; cut.stick = parts.stick; cut.cutter = parts.cutter;
        // Only the right corner's dustbin (CR) drives the dustbin hint here.
        parts.script.dustbinScriptCR.onDustbinTaskStart.On(t.enableStrawDustbinTuttorial);
        parts.script.dustbinScriptCR.onDustbinTaskComplete.On(t.disableAllTuttorials);
        cut.onStickTaskComplete.On(s.pipeCutted);

        s.rightSAttachScript = DragItem(p + "RightStick", s.gameObject, 6f, 1f, 2f, 0f, t.enableStrawRBackDragTuttorial, t.disableAllTuttorials, colliderByScript: true);
        s.rightSAttachScript.onComplete.On(s.rightStickAttached);
        s.leftSAttachScript = DragItem(p + "LeftStick", s.gameObject, -6f, 1f, -2f, 0f, t.enableStrawLBackDragTuttorial, t.disableAllTuttorials, colliderByScript: true);
        s.leftSAttachScript.onComplete.On(s.leftStickAttached);
        // The left front pipe has no hint or completion callbacks and no onComplete hook. Both of
        // its coordinate pairs are (-3, -2.5).
        s.pipeFLeftScript = DragItem(p + "FrontPipeLeft", s.gameObject, -3f, -2.5f, -3f, -2.5f, Nothing, Nothing, colliderByScript: true);
        s.pipeFRightScript = DragItem(p + "FrontPipeRight", s.gameObject, 6f, -2.5f, 3f, -2.5f, t.enableStrawFullDragTuttorial, t.disableAllTuttorials);
        s.pipeFRightScript.onComplete.On(s.pipeFROnPos);
        // The marker is a child of the right front pipe's drag object.
        s.pipeFRPos = Obj(p + "FrontPipeRightEnd", s.pipeFRightScript.gameObject, 2.5f, -2.5f);

        // The four glue guns come in from x = ±6. The lower pair targets (±2, -1.5) and the upper
        // pair targets (±2, 2.5). Each reports its own applied callback on the stand.
        s.glueOnRSScript = Glue(p + "GlueRight", s.gameObject, 6f, -1f, 2f, -1.5f, t.enableGlueRightTuttorial, t.disableAllTuttorials);
        s.glueOnRSScript.onTaskComplete.On(s.glueRightApplied);
        s.glueOnLSScript = Glue(p + "GlueLeft", s.gameObject, -6f, -1f, -2f, -1.5f, t.enableGlueLeftTuttorial, t.disableAllTuttorials);
        s.glueOnLSScript.onTaskComplete.On(s.glueLeftApplied);
        s.glueOnRUSScript = Glue(p + "GlueRightUp", s.gameObject, 6f, 3f, 2f, 2.5f, t.enableGlueRUpTuttorial, t.disableAllTuttorials);
        s.glueOnRUSScript.onTaskComplete.On(s.glueRUApplied);
        s.glueOnLUSScript = Glue(p + "GlueLeftUp", s.gameObject, -6f, 3f, -2f, 2.5f, t.enableGlueLUpTuttorial, t.disableAllTuttorials);
        s.glueOnLUSScript.onTaskComplete.On(s.glueLUApplied);
        return s;
    }
}
