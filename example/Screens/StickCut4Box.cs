// Gameplay screen 3, a box of four sticks: cut two falling sticks (corners to the dustbins, middle
// pieces to their places), lay three sticks, glue and spread it, lay the fourth, cut the box's corners.
using UnityEngine;
using UnityEngine.Events;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the four-stick box screen in three stages on StickCut4BoxController. Two FullStickCut
    /// tasks report stick1Cutted and stick2Cutted. The SticksCombine task reports
    /// sticksCombineComplete. The CombinedSticksCut task reports sceneComplete. All three stages
    /// share one TuttorialsController, and SticksCombine also takes the gameplay clock.
    /// </summary>
    static GameObject StickCut4BoxScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<StickCut4BoxController>();
        c.gameplayScript = gc;
        c.screenChangeAnim = gc.screenChangeAnim;
        var t = root.Add<StickCut4Box.TuttorialsController>();
        t.rCSDustbin = Hint("rCSDustbinHint", root); t.rCSCut = Hint("rCSCutHint", root); t.lCSCut = Hint("lCSCutHint", root);
        t.cSCut = Hint("cSCutHint", root); t.rCDrag = Hint("rCDragHint", root); t.lCDrag = Hint("lCDragHint", root);
        t.landscapeSDrag = Hint("landscapeSDragHint", root); t.portraitSDrag = Hint("portraitSDragHint", root);
        t.glueGunDrag = Hint("glueGunDragHint", root); t.boxRUCut = Hint("boxRUCutHint", root); t.boxLUCut = Hint("boxLUCutHint", root);
        t.boxRDCut = Hint("boxRDCutHint", root); t.boxLDCut = Hint("boxLDCutHint", root); t.boxCutDustbin = Hint("boxCutDustbinHint", root);

        c.cutFullStick1 = FullStickCut("Stick1", root, t, c.stick1Cutted);
        c.cutFullStick2 = FullStickCut("Stick2", root, t, c.stick2Cutted);
        c.cuttedSticks = Obj("CuttedSticks", root);
        // The cut pieces sit at y = 1.5 and -1.5 under one shared "CuttedSticks" parent.
        c.stick1 = Obj("Stick1Pieces", c.cuttedSticks, 0, 1.5f, false).Sprite();
        c.stick2 = Obj("Stick2Pieces", c.cuttedSticks, 0, -1.5f, false).Sprite();
        var sc = SticksCombine(root, gc, t);
        sc.onSticksCombined.On(c.sticksCombineComplete);
        c.sticksCombine = sc.gameObject;
        var ccs = CombinedSticksCut(root, t);
        ccs.onCuttingComplete.On(c.sceneComplete);
        c.cutCombinedSticks = ccs.gameObject;
        return root;
    }

    /// <summary>
    /// Builds one falling-stick cut and forwards its stick-task completion to done.
    /// </summary>
    static GameObject FullStickCut(string p, GameObject root, StickCut4Box.TuttorialsController t, UnityAction done)
    {
        var f = Obj(p + "Cut", root).Add<CutFullStickController>();
        f.tuttorialsScript = t;
        var s = StickCut(f.gameObject, p, f.stickFalled, f.cutterOnPos, f.stickPieceCutted, f.rCDustbinTaskComplete,
            f.lCDustbinTaskComplete, f.rightStickOnPos, f.leftStickOnPos);
        // The right corner's dustbin shows and hides the dustbin hint.
        s.script.dustbinScriptCR.onDustbinTaskStart.On(t.enableRCSDustbinTuttorial);
        s.script.dustbinScriptCR.onDustbinTaskComplete.On(t.disableRCSDustbinTuttorial);
        f.fallingStick = s.fallingStick; f.stick = s.stick; f.cutter = s.cutter;
        f.onStickTaskComplete.On(done);
        return f.gameObject;
    }

    /// <summary>
    /// Builds the stick-laying and glue stage. Three sticks are laid, glue is shot along the line,
    /// the glue is rubbed in, and then the fourth stick goes on.
    /// </summary>
    static SticksCombineController SticksCombine(GameObject root, GameplayController gc, StickCut4Box.TuttorialsController t)
    {
        var sc = Obj("SticksCombine", root).Add<SticksCombineController>();
        var go = sc.gameObject;
        sc.tuttorialsScript = t;
        sc.clock = gc.clock;
        // The two arrays pair up by index. Stick 1 starts at (6, 3) and is placed at (-0.9, -2.5),
        // and stick 4 goes from (6, -1.5) to (-0.9, 3.5). Places are 2 units apart, starts are 1.5
        // apart.
        float[] startY = { 3f, 1.5f, 0f, -1.5f }, placeY = { -2.5f, -0.5f, 1.5f, 3.5f };
        sc.sticks = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            var stick = sc.sticks[i] = Obj("BoxStick" + (i + 1), go, 6f, startY[i], false).Sprite().Box(2.5f, 0.4f, false, false);
            stick.Slide(0, -8);
            var drag = stick.Add<StickDrag>();
            // Only the first three sticks start with their collider on. The fourth is enabled
            // later, after the glue.
            drag.enableColliderWithInitValues = i < 3;
            drag.targetPosObj = Obj("BoxStick" + (i + 1) + "Place", go, -0.9f, placeY[i], false).Box(0.6f, 0.6f, true);
            // Method groups have no type of their own, so the first is cast to UnityAction to give
            // the conditional a type. Sticks 1 to 3 call check3SticksPlaced and stick 4 calls
            // stick4OnPos.
            drag.onStickOnPos.On(i < 3 ? (UnityAction)sc.check3SticksPlaced : sc.stick4OnPos);
        }

        sc.glueGun = GlueGun("GlueGun", go, 6f, -3.5f, -3f, 3.98f, sc.glueGunOnPos, sc.glueApplied).gameObject;
        // The glue mask starts with zero x scale at the glue line, (-0.9, 3.48). Its tween from
        // (0, 1, 1) over 10 seconds widens it once enabled.
        sc.glueMask = Obj("GlueMask", go, -0.9f, 3.48f).Sprite().Scale(0, 1);
        var mask = sc.glueMask.Add<TweenScale>();
        mask.from = new Vector3(0, 1, 1);
        mask.duration = 10f;
        mask.enabled = false;

        var sg = sc.spreadGlueScript = Obj("GlueSpread", go).Add<SpreadGluController>();
        // increaseScale is 0.1 per step. The progress bar's fill mask is reset to zero width so it
        // starts empty.
        sg.increaseScale = 0.1f;
        sg.progressBar = ProgressBar("GlueProgress", sg.gameObject, -0.9f, 4.8f);
        sg.progressBar.GetComponent<FProgressBar.ProgressBarController>().fillMask.localScale = new Vector3(0, 1, 1);
        sg.hand = Hint("GlueRubHand", sg.gameObject);
        // The 4.2-wide glue line lies inside a 5 by 2.5 boundary on the same centre. Both the
        // brush collider and the boundary collider point back to the same SpreadGluController.
        sg.targetPosObj = Obj("GlueLine", sg.gameObject, -0.9f, 3.48f).Box(4.2f, 0.4f, true, false);
        sg.dragCollider = Obj("GlueBrush", sg.gameObject, -0.9f, 2f).Box(0.3f, 0.3f, true, false);
        sg.dragCollider.Add<DragCollider>().spreadGluScript = sg;
        sg.boundaryCollider = Obj("GlueArea", sg.gameObject, -0.9f, 3.48f).Box(5f, 2.5f, false, false);
        sg.boundaryCollider.Add<BoundaryCollider>().spreadGluScript = sg;
        sg.particalStars = Stars("GlueStars", sg.gameObject);
        sg.onTaskComplete.On(sc.spreadGlueComplete);
        return sc;
    }

    /// <summary>
    /// Builds the corner-cutting stage. Each corner has a cut line, a cutter place and top, a hand
    /// hint, a flying corner piece and a dustbin. One shared cutter is handed the first corner's
    /// objects.
    /// </summary>
    static CutCombinedSticksController CombinedSticksCut(GameObject root, StickCut4Box.TuttorialsController t)
    {
        var ccs = Obj("CutCombinedSticks", root, 0, 0, false).Add<CutCombinedSticksController>();
        ccs.tuttorialsScript = t;
        var box = Obj("Box", ccs.gameObject).Sprite().Add<StickCut4Box.CombinedSticksController>();
        string[] corner = { "RU", "LU", "RD", "LD" };
        var b = box.gameObject;
        box.dustbines = new DustbinController[4]; box.pieces = new GameObject[4]; box.lines = new GameObject[4];
        box.cutterPoses = new GameObject[4]; box.cutterPosesTop = new GameObject[4]; box.handCutter = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // i = 0 to 3 maps to RU, LU, RD, LD. Even i gives sx = 1 and i < 2 gives sy = 1. So i
            // = 0 is (2.5, 2), and i = 3 (LD) is (-2.5, -2).
            float sx = i % 2 == 0 ? 1 : -1, sy = i < 2 ? 1 : -1, x = 2.5f * sx, y = 2f * sy;
            string n = "Box" + corner[i];
            box.lines[i] = Obj(n + "Line", b, x, y, false);
            // The cut place is 0.8 above the line and the cut top 0.8 below it. For RU these are
            // (2.5, 2.8) and (2.5, 1.2).
            box.cutterPoses[i] = Obj(n + "CutPlace", b, x, y + 0.8f, false).Box(0.6f, 0.6f, true);
            box.cutterPosesTop[i] = Obj(n + "CutTop", b, x, y - 0.8f);
            box.handCutter[i] = Hint(n + "CutHand", b);
            // The corner piece sits half a unit further out, for example (3, 2.5) for RU, and is
            // given (4.5 * sx, 3.5 * sy) as its other point.
            var piece = box.pieces[i] = FlyingPiece(n + "Corner", b, x + 0.5f * sx, y + 0.5f * sy, 4.5f * sx, 3.5f * sy);
            // All four dustbins are at (0, -4.2). Each finished dustbin hides the hint and
            // notifies the cutting controller.
            var d = box.dustbines[i] = Dustbin(n + "Dustbin", b, 0, -4.2f, piece);
            d.onDustbinTaskStart.On(t.enableBoxCutDustbinTuttorial);
            d.onDustbinTaskComplete.On(t.disableBoxCutDustbinTuttorial, ccs.onDustbinTaskComplete);
        }
        // The cutter starts at (7, 0) with corner 0's place, top, line and hand. The other
        // corners' objects stay in the box arrays for the controller.
        var cutter = Cutter("BoxCutter", ccs.gameObject, 7f, 0f, box.cutterPoses[0], box.cutterPosesTop[0], box.lines[0], box.handCutter[0]);
        cutter.onCutterOnPos.On(ccs.onCutterOnPos);
        cutter.onCutted.On(ccs.onCutted);
        ccs.cutter = cutter.gameObject;
        ccs.combinedSticksScript = box;
        return ccs;
    }
}
