// Gameplay screen 5, sticks on the bottle: cut a stick in two, build a frame of sticks with glue,
// then put a box into the bottle, glue it, attach the stick bundle and glue on the two strips.
using StickWithBottle;
using UnityEngine;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the sticks-on-bottle screen in three nested parts. CutStickController cuts one stick
    /// and reports stickCutComplete. Drags and glues on StickWithBottleController then build the
    /// frame. AttachSWBottleController puts in the box and stick bundle, and its child
    /// BottleStripsConnectConnector glues and places the two strips and calls stripsConnected. The
    /// attach controller finally reports changeScene. The gameplay clock is shared by the screen
    /// and the attach controller, and every drag and glue hides all hints.
    /// </summary>
    static GameObject StickWithBottleScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<StickWithBottleController>();
        c.gameplayScript = gc;
        c.clock = gc.clock;
        var t = root.Add<TuttorialsController>();
        t.stickCut = Hint("stickCutHint", root); t.rightStickDrag = Hint("rightStickHint", root);
        t.leftStickDrag = Hint("leftStickHint", root); t.bottomGlue = Hint("bottomGlueHint", root);
        t.fullStickDrag = Hint("fullStickHint", root); t.upperGlue = Hint("topGlueHint", root);
        t.upperStickDrag = Hint("upperStickHint", root); t.stickBoxDrag = Hint("boxHint", root);
        t.glueBox = Hint("boxGlueHint", root); t.sBundleDrag = Hint("stickBundleHint", root);
        t.glueSBundle = Hint("stripGlueHint", root); t.rSDrag = Hint("rightStripHint", root);
        t.lSDrag = Hint("leftStripHint", root);

        var cs = c.cutStickScript = Obj("stickCutting", root).Add<CutStickController>();
        cs.tuttorialsScript = t;
        cs.fullStick = Obj("cutStick", cs.gameObject, 0, 3f, false).Sprite();
        cs.fullStick.Add<Animator>();
        cs.stickRight = Obj("cutStickRight", cs.gameObject, 1.5f, 3f, false).Sprite();
        cs.stickLeft = Obj("cutStickLeft", cs.gameObject, -1.5f, 3f, false).Sprite();
        // After the cut, the left half can tilt to -10 degrees.
        cs.stickLeft.Add<TweenRotation>().to = new Vector3(0, 0, -10);
        // The cutter comes from (6, 3.5). Its place is above the stick at (0, 3.8), its top below
        // at (0, 2.2), and the cut line is at the stick's height, (0, 3).
        var cutter = Cutter("cutter", cs.gameObject, 6f, 3.5f, Obj("cutterPlace", cs.gameObject, 0, 3.8f, false).Box(0.6f, 0.6f, true),
            Obj("cutterTop", cs.gameObject, 0, 2.2f), Obj("cutLine", cs.gameObject, 0, 3f), Hint("cutterHand", cs.gameObject));
        cutter.onMouseDown.On(t.disableAllTuttorials);
        cutter.onCutted.On(cs.stickCutted);
        cs.cutter = cutter.gameObject;
        cs.onTaskComplete.On(c.stickCutComplete);

        // The right and left sticks start where the cut halves lie, (1.5, 3) and (-1.5, 3), and go
        // to (0, -3) and (-5, -3).
        c.rightStickScript = DragItem("rightStick", root, 1.5f, 3f, 0, -3f, t.enableRightStickDragTuttorial, c.rightStickPlaced);
        c.leftStickScript = DragItem("leftStick", root, -1.5f, 3f, -5f, -3f, t.enableLeftStickDragTuttorial, c.leftStickPlaced, colliderByScript: true);
        // The collider is looked up once, outside the lambda, and the left stick's onStart
        // switches it back on.
        var leftStickCollider = c.leftStickScript.dragItem.GetComponent<BoxCollider2D>();
        c.leftStickScript.onStart.On(() => leftStickCollider.enabled = true);
        c.bottomGlueScript = Glue("bottomGlue", root, 6f, 0, 0.5f, -2.5f, t.enableBottomGlueTuttorial, c.stick1GlueApplied);
        c.fullStickPlaceScript = DragItem("fullStick", root, 5f, 1f, 0, -2f, t.enableFullStickDragTuttorial, c.fullStickPlaced);
        c.fullStickPlaceScript.dragItem.Add<Animator>();
        c.topGlueScript = Glue("topGlue", root, 6f, 0, 0.5f, -1.5f, t.enableUpperGlueTuttorial, c.fullStickGlueApplied);
        c.upperStickScript = DragItem("upperStick", root, -5f, -3f, 0, -1f, t.enableUpperStickDragTuttorial, c.upperStickPlaced, colliderByScript: true);
        // The position tweens on these three drag items are switched off.
        foreach (var a in new[] { c.rightStickScript, c.leftStickScript, c.upperStickScript })
            a.dragItem.GetComponent<TweenPosition>().enabled = false;

        var ab = c.attachSWBScript = Obj("bottleAttach", root).Add<AttachSWBottleController>();
        ab.clock = gc.clock;
        ab.bottle = Obj("bottle", ab.gameObject, 0, 0, false).Sprite();
        ab.boxPosInside = Obj("boxInside", ab.gameObject, 0, 0);
        // The box goes from (-5, -3) to (0, 0.5), its glue targets (0.5, 1), and the stick bundle
        // goes to (0, 2).
        ab.boxAttachScript = DragItem("box", ab.gameObject, -5f, -3f, 0, 0.5f, t.enableStickBoxDragTuttorial, ab.boxOnPos);
        ab.glueOnBoxScript = Glue("boxGlue", ab.gameObject, 6f, 2f, 0.5f, 1f, t.enableGlueBoxTuttorial, ab.glueAppliedOnBox);
        ab.sticksAttachScript = DragItem("stickBundle", ab.gameObject, 5f, -3f, 0, 2f, t.enableSBundleDragTuttorial, ab.sticksAttachedWBox);
        ab.onTaskComplete.On(c.changeScene);

        var bs = ab.bottlesStripScript = Obj("bottleStrips", ab.gameObject).Add<BottleStripsConnectConnector>();
        bs.bottle = Obj("bottleWithSticks", bs.gameObject, 0, 0, false).Sprite();
        // The strip glue targets (0.5, 3), and the strips come to (1.5, 3) and (-1.5, 3).
        bs.glueOnStripScript = Glue("stripGlue", bs.gameObject, 6f, 2f, 0.5f, 3f, t.enableGlueSBundleTuttorial, bs.glueApplied);
        bs.rightStripScript = DragItem("rightStrip", bs.gameObject, 5f, -3f, 1.5f, 3f, t.enableRSDragTuttorial, bs.rightStripOnPos);
        bs.leftStripScript = DragItem("leftStrip", bs.gameObject, -5f, -3f, -1.5f, 3f, t.enableLSDragTuttorial, bs.leftStripOnPos);
        bs.onStripsConnected.On(ab.stripsConnected);

        // The eight drags all hide every hint when they finish.
        foreach (var a in new[] { c.rightStickScript, c.leftStickScript, c.fullStickPlaceScript, c.upperStickScript,
            ab.boxAttachScript, ab.sticksAttachScript, bs.rightStripScript, bs.leftStripScript })
            a.onComplete.On(t.disableAllTuttorials);
        // For the four glue tasks, pressing on the glue gun's GunDrag hides the hints.
        foreach (var g in new[] { c.bottomGlueScript, c.topGlueScript, ab.glueOnBoxScript, bs.glueOnStripScript })
            g.glueGun.GetComponent<GunDrag>().onMouseDown.On(t.disableAllTuttorials);
        return root;
    }
}
