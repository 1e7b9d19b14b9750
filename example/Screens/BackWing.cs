// Gameplay screen 6, the back wing: cut a stick (three cuts, two dustbins, two pieces), drill a hole in
// each wing, glue and attach the upper and lower wings, then glue the motor and attach motor, wing and cap.
using UnityEngine;
using static Build;

public static partial class Scenes
{
    static GameObject BackWingScreen(GameplayController gc, GameObject root)
    {
        // The screen has four stages, each with its own controller: cutting the stick, drilling
        // the wing holes, attaching the wings and attaching the motor. Each stage reports its end
        // to BackWingController.
        var c = root.Add<BackWingController>();
        c.gameplayScript = gc;
        c.screenChangeAnim = gc.screenChangeAnim;
        var t = root.Add<BackWing.TuttorialsController>();
        // Every hint is made by Hint, so each starts inactive and is only shown by the tutorial
        // controller's enable methods.
        t.rCStickCut = Hint("rightCornerCutHint", root); t.lCStickCut = Hint("leftCornerCutHint", root);
        t.cStickCut = Hint("middleCutHint", root); t.cSDustbin = Hint("cornerDustbinHint", root);
        t.rSDrag = Hint("rightPieceDragHint", root); t.lSDrag = Hint("leftPieceDragHint", root);
        t.drillDrag = Hint("drillDragHint", root);
        t.uWGlue = Hint("upperGlueHint", root); t.lWGlue = Hint("lowerGlueHint", root);
        t.uWDrag = Hint("upperWingDragHint", root); t.lWDrag = Hint("lowerWingDragHint", root);
        t.motorGlue = Hint("motorGlueHint", root); t.motorDrag = Hint("motorDragHint", root);
        t.wingDrag = Hint("wingDragHint", root);

        var cut = c.cutFullStickScript = Obj("StickCut", root).Add<BackWing.CutFullStickController>();
        cut.tuttorialsScript = t;
        // The cut controller's own handlers are passed in StickCut's order: stick fallen, cutter
        // on position, piece cut, right and left dustbin done, then right and left piece placed.
        var parts = StickCut(cut.gameObject, "Stick", cut.stickFalled, cut.cutterOnPos, cut.stickPieceCutted,
            cut.rCDustbinTaskComplete, cut.lCDustbinTaskComplete, cut.rightStickOnPos, cut.leftStickOnPos);
        cut.fallingStick = parts.fallingStick; cut.stick = parts.stick; cut.cutter = parts.cutter;
        // Both corner dustbins share one hint, shown when either dustbin's task starts and cleared
        // when it completes.
        foreach (var d in new[] { parts.script.dustbinScriptCR, parts.script.dustbinScriptCL })
        {
            d.onDustbinTaskStart.On(t.enableCSDustbinTuttorial);
            d.onDustbinTaskComplete.On(t.disableAllTuttorials);
        }
        // The end of stick cutting hands over to BackWingController, which is then called again by
        // the hole, wing and motor stages in turn.
        cut.onStickTaskComplete.On(c.stickCuttingComplete);

        var hole = c.stickHoleScirpt = Obj("WingHoles", root).Add<BackWing.StickHoleController>();
        hole.uWing = Obj("upperWingStick", hole.gameObject, 0, 2f, false).Sprite();
        hole.dWing = Obj("lowerWingStick", hole.gameObject, 0, -2f, false).Sprite();
        // The drill rests at (6, 0) with its holes inactive (holesActive false), one at (-2, 2)
        // and one at (-2, -2).
        var drill = Iron("Drill", hole.gameObject, 6f, 0f, true, false, t.enableDrillDragTuttorial,
            ("upperDrillPoint", -2f, 2f), ("lowerDrillPoint", -2f, -2f));
        // Pressing the drill clears any hint on screen.
        drill.onMouseDown.On(t.disableAllTuttorials);
        // HoleTask passes the drill's onSolded to solderTaskComplete, whose onTaskComplete then
        // reaches hole.holeComplete.
        hole.holeWithDrill = HoleTask(hole.gameObject, drill, hole.holeComplete);
        hole.onHoleComplete.On(c.holeComplete);

        var wa = c.backWingAttachScript = Obj("WingAttach", root).Add<BackWing.BackWingAttachController>();
        // Both attach stages share the Gameplay clock object.
        wa.clock = gc.clock;
        wa.forFlipHelicopter = Obj("flipHelicopter", wa.gameObject);
        wa.forFlipBackHelicopter = Obj("flipBackHelicopter", wa.forFlipHelicopter);
        wa.helicopterBack = Obj("helicopterBack", wa.forFlipBackHelicopter, 0, 0, false).Sprite();
        // The upper glue gun rests at (6, 3) and belongs at (-1, 1). Glue puts the gun's end at
        // (1, 1) and the mask at (0, 0.5), and the mask scales in over the default 3 seconds.
        wa.glueApplyUSScript = Glue("upperGlue", wa.gameObject, 6f, 3f, -1f, 1f, t.enableUWGlueTuttorial, wa.upperSGlueApllied);
        wa.glueApplyUSScript.onTaskComplete.On(t.disableAllTuttorials);
        // The upper wing stands at (-6, 3), so its slide starts at (-6, -5), and its target place
        // is at (0, 1.5).
        wa.uWAttachScript = DragItem("upperWing", wa.gameObject, -6f, 3f, 0f, 1.5f, t.enableUWDragTuttorial, wa.upperWingAttached);
        wa.uWAttachScript.onComplete.On(t.disableAllTuttorials);
        wa.glueApplyLSScript = Glue("lowerGlue", wa.gameObject, 6f, -3f, -1f, -1f, t.enableLWGlueTuttorial, wa.lowerSGlueApllied);
        wa.glueApplyLSScript.onTaskComplete.On(t.disableAllTuttorials);
        wa.lWAttachScript = DragItem("lowerWing", wa.gameObject, -6f, -3f, 0f, -1.5f, t.enableLWDragTuttorial, wa.lowerWingAttached);
        wa.lWAttachScript.onComplete.On(t.disableAllTuttorials);
        wa.onWingAttached.On(c.wingAttachComplete);

        var ma = c.motorAttachScript = Obj("MotorAttach", root).Add<BackWing.BWMotorAttachController>();
        ma.clock = gc.clock;
        ma.helicopter = Obj("helicopter", ma.gameObject, 0, 0, false).Sprite();
        var arrive = ma.helicopter.Add<TweenPosition>();
        // The helicopter stays disabled until a script starts it, then travels 12 units to the
        // centre. At z = -0.5 it stands nearer the camera than objects at z = 0.
        arrive.from = new Vector3(-12f, 0, -0.5f);
        arrive.to = new Vector3(0, 0, -0.5f);
        arrive.enabled = false;
        ma.glueMotorScript = Glue("motorGlue", ma.gameObject, 6f, 3f, -1f, 1.5f, t.enableMotorGlueTuttorial, ma.glueApllied);
        ma.glueMotorScript.onTaskComplete.On(t.disableAllTuttorials);
        // colliderByScript sets enableColliderWithInitValues to false on the motor's StickDrag,
        // unlike the wing and cap.
        ma.motorAttachScript = DragItem("motor", ma.gameObject, -6f, 2f, 0f, 1.5f, t.enableMotorDragTuttorial, ma.motorAttached, colliderByScript: true);
        ma.wingAttachScript = DragItem("wing", ma.gameObject, -6f, -2f, 0f, 2.5f, t.enableWingDragTuttorial, ma.wingAttached);
        // The black cap has no hint (Nothing), and unlike the motor and wing its completion is not
        // wired to clear the hints.
        ma.blackCapAttachScript = DragItem("blackCap", ma.gameObject, -6f, -3.5f, 2f, 0f, Nothing, ma.blackCapOnPos);
        foreach (var a in new[] { ma.motorAttachScript, ma.wingAttachScript }) a.onComplete.On(t.disableAllTuttorials);
        // The motor stage's onWingAttached ends the screen through changeScene.
        ma.onWingAttached.On(c.changeScene);
        return root;
    }
}
