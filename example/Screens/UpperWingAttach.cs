// Gameplay screen 7, the upper wing: burn a hole in the cap and set it aside, cut the corners off two sticks and
// lay them in place, put the cap back and glue it, press both sticks on, then fit the wing on the helicopter.
using UnityEngine;
using UnityEngine.Events;
using UWingAttach;
using WingStickCut = UWingAttach.CutFullStickController;
using WingHints = UWingAttach.TuttorialsController;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the upper-wing screen in four stages on UpperWingAttachController. CapHoleController
    /// burns the hole and moves the cap off, then reports capHoleComplete. Two WingStick tasks
    /// report stick1CutComplete and stick2CutComplete. Under uWingAdjust come the cap back, its
    /// glue and the upper and lower sticks. AttachWithHelicopterController fits the wing and calls
    /// wingAttached. The aliases name the UWingAttach versions of CutFullStickController and
    /// TuttorialsController. One hint controller serves every stage, and each finished step hides
    /// all hints.
    /// </summary>
    static GameObject UpperWingAttachScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<UpperWingAttachController>();
        c.gameplayScript = gc;
        var t = root.Add<WingHints>();
        t.capHole = Hint("capHoleHint", root); t.capDrag = Hint("capDragHint", root);
        t.rCSCut = Hint("rightCornerCutHint", root); t.lCSCut = Hint("leftCornerCutHint", root);
        t.sCDustbin = Hint("cornerDustbinHint", root);
        t.s1Drag = Hint("stick1DragHint", root); t.s2Drag = Hint("stick2DragHint", root);
        t.capDragBack = Hint("capBackHint", root); t.s1DragBack = Hint("lowerStickHint", root);
        t.s2DragBack = Hint("upperStickHint", root); t.capGlue = Hint("capGlueHint", root); t.uWingDrag = Hint("wingHint", root);

        var ch = c.capHoleScript = Obj("capHoleTask", root).Add<CapHoleController>();
        ch.cap = Obj("cap", ch.gameObject, 0, 0, false).Sprite();
        // The iron starts at (6, -2), and its hole point is the cap centre (0, 0).
        var iron = Iron("capIron", ch.gameObject, 6f, -2f, false, false, t.enableCapHoleTuttorial, ("capCentre", 0f, 0f));
        // The hole task's completion callback hides the hints, while its onTaskComplete event is
        // what moves the cap task on.
        ch.holeWithSolderScript = HoleTask(ch.gameObject, iron, t.disableAllTuttorials);
        ch.holeWithSolderScript.onTaskComplete.On(ch.holeComplete);
        // The cap is moved from (0, 0) to (-6, 3), and capBack later brings it from (-6, 3) back
        // to (0, 0).
        ch.capDragScript = DragItem("holedCap", ch.gameObject, 0, 0, -6f, 3f, t.enableCapDragTuttorial, ch.capDragComplete);
        ch.capDragScript.onComplete.On(t.disableAllTuttorials);
        ch.onCapHoleComplete.On(c.capHoleComplete);

        c.cutFullStick1Script = WingStick("stick1", root, -1f, t, t.enableS1DragTuttorial, c.stick1CutComplete);
        c.cutFullStick2Script = WingStick("stick2", root, 1f, t, t.enableS2DragTuttorial, c.stick2CutComplete);

        c.uWingAdjust = Obj("uWingAdjust", root);
        // The uWingAdjust group's tween to (0, 2) is added disabled, so the cap, glue and sticks
        // under it move together when it is enabled.
        var adjust = c.uWingAdjust.Add<TweenPosition>();
        adjust.to = new Vector3(0, 2f, 0);
        adjust.enabled = false;
        c.capBackScript = DragItem("capBack", c.uWingAdjust, -6f, 3f, 0, 0, t.enableCapDragBackTuttorial, c.capPlacedBack);
        c.capBackScript.onComplete.On(t.disableAllTuttorials);
        c.glueOnCap = Glue("capGlue", c.uWingAdjust, 6f, 0, -1f, 0.5f, t.enableCapGlueTuttorial, c.glueApplied);
        c.glueOnCap.onTaskComplete.On(t.disableAllTuttorials);
        // The upper stick goes from (0, 1) to (0, 0.4) and the lower from (0, -1) to (0, -0.4),
        // leaving them 0.8 apart around the cap.
        c.upperSDrag = DragItem("upperStick", c.uWingAdjust, 0, 1f, 0, 0.4f, t.enableS2DragBackTuttorial, c.upperSDragBack, w: 4f, h: 0.4f);
        c.upperSDrag.onComplete.On(t.disableAllTuttorials);
        c.lowerSDrag = DragItem("lowerStick", c.uWingAdjust, 0, -1f, 0, -0.4f, t.enableS1DragBackTuttorial, c.lowerSDragBack, w: 4f, h: 0.4f);
        c.lowerSDrag.onComplete.On(t.disableAllTuttorials);

        var ah = c.attachWHeliScript = Obj("attachWithHelicopter", root).Add<AttachWithHelicopterController>();
        ah.helicopter = Obj("helicopter", ah.gameObject, 0, -2f, false).Sprite();
        // The wing comes from (0, 2) to (0, -0.5), which is 1.5 above the helicopter at (0, -2).
        ah.wingAttachScript = DragItem("wing", ah.gameObject, 0, 2f, 0, -0.5f, t.enableUWingDragTuttorial, ah.wingAttached, w: 4f, h: 0.4f);
        ah.wingAttachScript.onComplete.On(t.disableAllTuttorials);
        ah.onWingAttached.On(c.wingAttached);
        return root;
    }

    /// <summary>A stick cut (corners only) whose combined stick is dragged to (0, placeY).</summary>
    static WingStickCut WingStick(string p, GameObject root, float placeY, WingHints t, UnityAction hint, UnityAction done)
    {
        // Both dustbins, right (CR) and left (CL), show and hide the dustbin hint here.
        var cf = Obj(p + "Cut", root).Add<WingStickCut>();
        cf.tuttorialsScript = t;
        var parts = StickCut(cf.gameObject, p, cf.stickFalled, cf.cutterOnPos, cf.stickPieceCutted, cf.rCDustbinTaskComplete,
            cf.lCDustbinTaskComplete, cf.rightStickOnPos, cf.leftStickOnPos);
        cf.fallingStick = parts.fallingStick; cf.stick = parts.stick; cf.cutter = parts.cutter;
        foreach (var d in new[] { parts.script.dustbinScriptCR, parts.script.dustbinScriptCL })
        {
            d.onDustbinTaskStart.On(t.enableSCDustbinTuttorial);
            d.onDustbinTaskComplete.On(t.disableAllTuttorials);
        }
        // The combined stick and its 0.6 by 0.6 target are both children of the stick part, with
        // the target at (0, placeY).
        cf.combinedStick = Obj(p + "Combined", parts.stick).Sprite().Box(4f, 0.4f, false, false);
        var drag = cf.combinedStick.Add<StickDrag>();
        drag.targetPosObj = Obj(p + "CombinedPlace", parts.stick, 0, placeY, false).Box(0.6f, 0.6f, true);
        drag.onStickOnPos.On(cf.combinedSticksOnPos);
        // ShowTuttorial on the combined stick shows this stick's drag hint and closes all hints.
        var show = cf.combinedStick.Add<ShowTuttorial>();
        show.showTuttorial.On(hint);
        show.closeTuttorial.On(t.disableAllTuttorials);
        cf.onStickTaskComplete.On(done);
        return cf;
    }
}
