// The patterns that recur across the Gameplay screens (shared/SCENES.md): progress bar, drag item,
// glue, cutter on a stick, dustbin, stick cut, and the soldering iron or drill over its holes.
using System.Collections.Generic;
using FProgressBar;
using StickWithBottle;
using UnityEngine;
using UnityEngine.Events;
using static Build;

public static partial class Scenes
{
    static readonly UnityAction Nothing = () => { };

    public static GameObject ProgressBar(string name, GameObject parent, float x, float y)
    {
        var bar = Obj(name, parent, x, y, false);
        bar.Add<ProgressBarController>().fillMask = Obj(name + "Fill", bar).transform;
        return bar;
    }

    public static ParticleSystem Stars(string name, GameObject parent) => Obj(name, parent).Add<ParticleSystem>();

    /// <summary>
    /// An Attach1ItemController whose dragItem slides in at (x, y) and belongs on its target at
    /// (tx, ty); the item is named <paramref name="name"/>, its target name + "Place".
    /// </summary>
    public static Attach1ItemController DragItem(string name, GameObject parent, float x, float y, float tx, float ty,
        UnityAction showTuttorial, UnityAction onComplete, bool colliderByScript = false, float w = 1f, float h = 1f)
    {
        var a = Obj(name + "Attach", parent).Add<Attach1ItemController>();
        var item = Obj(name, a.gameObject, x, y, false).Sprite().Box(w, h, false, false);
        item.Slide(0, -8);
        var drag = item.Add<StickDrag>();
        drag.enableColliderWithInitValues = !colliderByScript;
        drag.targetPosObj = Obj(name + "Place", a.gameObject, tx, ty, false).Box(0.6f, 0.6f, true);
        drag.particalStars = Stars(name + "Stars", a.gameObject);
        drag.onStickOnPos.On(a.dragTaskComplete);
        a.dragItem = item;
        a.showTuttorial.On(showTuttorial);
        a.onComplete.On(onComplete);
        return a;
    }

    /// <summary>A glue gun that slides in at (x, y), is placed at (tx, ty) and glues for <paramref name="seconds"/>.</summary>
    public static GlueApplyOnStickController Glue(string name, GameObject parent, float x, float y, float tx, float ty,
        UnityAction showTuttorial, UnityAction onTaskComplete, float seconds = 3f)
    {
        var glue = Obj(name, parent).Add<GlueApplyOnStickController>();
        var drag = GlueGun(name + "Gun", glue.gameObject, x, y, tx, ty, glue.glueGunOnPos, glue.glueApplied);
        glue.glueGun = drag.gameObject;
        glue.glueGunPos2 = Obj(name + "GunEnd", glue.gameObject, tx + 2, ty);
        glue.glueMask = Obj(name + "Mask", glue.gameObject, tx + 1, ty - 0.5f, false);
        var mask = glue.glueMask.Add<TweenScale>();
        mask.from = new Vector3(0, 1, 1);
        mask.duration = seconds;
        glue.showTuttorial.On(showTuttorial);
        glue.onTaskComplete.On(onTaskComplete);
        return glue;
    }

    /// <summary>A glue gun (GunDrag) named <paramref name="name"/> that slides in at (x, y) and is placed at (tx, ty).</summary>
    public static GunDrag GlueGun(string name, GameObject parent, float x, float y, float tx, float ty, UnityAction onGunOnPos, UnityAction onGluApply)
    {
        var gun = Obj(name, parent, x, y, false).Sprite().Box(1, 1, false, false);
        gun.Slide(8, 0);
        gun.Add<Animator>();
        var drag = gun.Add<GunDrag>();
        drag.gunBtn = Obj(name + "Button", gun);
        drag.gunDrop = Obj(name + "Drop", gun, 0, -0.5f, false);
        drag.targetPosObj = Obj(name + "Place", parent, tx, ty, false).Box(0.6f, 0.6f, true);
        drag.hand = Hint(name + "Hand", parent);
        drag.onGunOnPos.On(onGunOnPos);
        drag.onGluApply.On(onGluApply);
        return drag;
    }

    /// <summary>A cutter (CutterDrag) that slides in at (x, y), inactive until a script shows it.</summary>
    public static CutterDrag Cutter(string name, GameObject parent, float x, float y, GameObject target, GameObject top, GameObject lineMask, GameObject hand)
    {
        var go = Obj(name, parent, x, y, false).Sprite().Box(1, 1, false, false);
        go.Slide(8, 0);
        go.Add<Animator>().enabled = false;
        var c = go.Add<CutterDrag>();
        c.targetPosObj = target;
        c.cutterPosTop = top;
        c.lineMask = lineMask;
        c.hand = hand;
        return c;
    }

    /// <summary>A dustbin that slides up to (x, y) when its task starts; <paramref name="piece"/> goes in it.</summary>
    public static DustbinController Dustbin(string name, GameObject parent, float x, float y, GameObject piece)
    {
        var d = Obj(name + "Script", parent).Add<DustbinController>();
        d.dustbin = Obj(name, parent, x, y, false).Sprite().Box(1.2f, 1.2f);
        d.dustbin.Slide(0, -6, 0.5f);
        d.dustbinBack = Obj(name + "Back", d.dustbin, 0, -0.2f);
        d.dustbinUpperPos = Obj(name + "Top", d.dustbin, 0, 0.8f);
        d.dirts = new[] { piece };
        d.starsPartical = Stars(name + "Stars", parent);
        return d;
    }

    public class StickCutParts
    {
        public GameObject fallingStick, stick, cutter;
        public StickCut4Box.StickController script;
    }

    /// <summary>
    /// A stick that falls onto a floor, then lies with its three cuts (0 right corner, 1 middle,
    /// 2 left corner), two dustbins and two cut pieces, and a cutter. Handlers are the controller's.
    /// </summary>
    public static StickCutParts StickCut(GameObject root, string p, UnityAction stickFalled, UnityAction cutterOnPos,
        UnityAction pieceCutted, UnityAction rCDustbinDone, UnityAction lCDustbinDone, UnityAction rightOnPos, UnityAction leftOnPos)
    {
        var parts = new StickCutParts();
        parts.fallingStick = Obj(p + "Falling", root, 0, 0, false);
        var fall = parts.fallingStick.Add<FallingStickController>();
        fall.disableAfter = 3f;
        fall.stick = Obj(p + "FallingStick", parts.fallingStick, 0, 0).Sprite().Box(8, 0.3f);
        var drop = fall.stick.Add<TweenPosition>();
        drop.from = new Vector3(0, 6, 0);
        drop.duration = 1f;
        var floor = Obj(p + "Floor", parts.fallingStick, 0, -0.3f).Box(16, 0.4f);
        floor.Add<StickFallingSound>().stick = fall.stick;
        fall.onStickFall.On(stickFalled);

        parts.stick = Obj(p, root, 0, 0, false).Sprite();
        var sc = parts.script = parts.stick.Add<StickCut4Box.StickController>();
        float[] cutX = { 3f, 0f, -3f };
        sc.lines = new GameObject[3]; sc.cutterPoses = new GameObject[3]; sc.cutterPosesTop = new GameObject[3]; sc.handCutter = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            sc.lines[i] = Obj(p + "Line" + i, parts.stick, cutX[i], 0, false);
            sc.cutterPoses[i] = Obj(p + "CutterPlace" + i, parts.stick, cutX[i], 0.8f, false).Box(0.6f, 0.6f, true);
            sc.cutterPosesTop[i] = Obj(p + "CutterTop" + i, parts.stick, cutX[i], -0.8f);
            sc.handCutter[i] = Hint(p + "CutterHand" + i, parts.stick);
        }
        sc.cornerRight = FlyingPiece(p + "CornerRight", parts.stick, 3.5f, 0, 2.5f, 2f);
        sc.cornerLeft = FlyingPiece(p + "CornerLeft", parts.stick, -3.5f, 0, -2.5f, 2f);
        sc.dustbinScriptCR = Dustbin(p + "DustbinRight", parts.stick, 6f, -3f, sc.cornerRight);
        sc.dustbinScriptCR.onDustbinTaskComplete.On(rCDustbinDone);
        sc.dustbinScriptCL = Dustbin(p + "DustbinLeft", parts.stick, -6f, -3f, sc.cornerLeft);
        sc.dustbinScriptCL.onDustbinTaskComplete.On(lCDustbinDone);
        sc.cuttedStickRight = CutPiece(p + "PieceRight", parts.stick, 1.5f, 5f, -3f, rightOnPos);
        sc.cuttedStickRight.Add<TweenRotation>().enabled = false;
        var rise = sc.cuttedStickRight.Add<TweenPosition>();
        rise.from = sc.cuttedStickRight.transform.localPosition;
        rise.to = rise.from + new Vector3(0, 1.5f, 0);
        rise.duration = 0.5f;
        rise.enabled = false;
        sc.cuttedStickLeft = CutPiece(p + "PieceLeft", parts.stick, -1.5f, -5f, -3f, leftOnPos);

        var cutter = Cutter(p + "Cutter", root, 7f, 3f, sc.cutterPoses[0], sc.cutterPosesTop[0], sc.lines[0], sc.handCutter[0]);
        cutter.onCutterOnPos.On(cutterOnPos);
        cutter.onCutted.On(pieceCutted);
        parts.cutter = cutter.gameObject;
        return parts;
    }

    /// <summary>A cut-off piece at (x, y) that a script sends flying, turning, to (toX, toY).</summary>
    public static GameObject FlyingPiece(string name, GameObject parent, float x, float y, float toX, float toY)
    {
        var piece = Obj(name, parent, x, y).Sprite();
        piece.Add<TweenRotation>().enabled = false;
        piece.GetComponent<TweenRotation>().to = new Vector3(0, 0, 90);
        var fly = piece.Add<TweenPosition>();
        fly.from = new Vector3(x, y, 0);
        fly.to = new Vector3(toX, toY, 0);
        fly.duration = 0.5f;
        fly.enabled = false;
        return piece;
    }

    static GameObject CutPiece(string name, GameObject stick, float x, float tx, float ty, UnityAction onPos)
    {
        var piece = Obj(name, stick, x, 0).Sprite().Box(2.5f, 0.4f, false, false);
        var drag = piece.Add<StickDrag>();
        drag.targetPosObj = Obj(name + "Place", stick, tx, ty, false).Box(0.6f, 0.6f, true);
        drag.onStickOnPos.On(onPos);
        return piece;
    }

    /// <summary>
    /// A soldering iron (or a drill) resting at (x, y) with one hole per entry of
    /// <paramref name="holes"/> (name, x, y); its tip is its centre. The holes start inactive
    /// where a HoleWithSolderController (<see cref="HoleTask"/>) shows them.
    /// </summary>
    public static SolderHoleDrag Iron(string name, GameObject parent, float x, float y, bool drill, bool holesActive,
        UnityAction showTuttorial, params (string name, float x, float y)[] holes)
    {
        var tool = Obj(name, parent, x, y, false).Sprite().Box(1, 1);
        tool.Slide(6, 0);
        var s = tool.Add<SolderHoleDrag>();
        s.playSound = drill ? SolderHoleDrag.SoundType.DRILL : SolderHoleDrag.SoundType.BURNING;
        s.destroyAfterComplete = true;
        s.redLayer = Obj(name + "Heat", tool, 0, 0, false);
        s.hand = Hint(name + "Hand", parent);
        s.progressBar = ProgressBar(name + "Progress", parent, 0, 4f);
        Obj(name + "Tip", tool).Box(0.3f, 0.3f, true).Add<SolderEffectCollider>().solderHoleDragScript = s;
        var list = new List<GameObject>();
        foreach (var h in holes)
        {
            var hole = Obj(h.name + "Hole", parent, h.x, h.y, holesActive);
            var info = hole.Add<SolderHoleInfo>();
            info.hole = Obj(h.name + "Spot", hole).Scale(0, 0);
            info.holePos = Obj(h.name, hole, 0, 0, false).Box(1, 1, true).Scale(0.5f, 0.5f);
            info.solderPos = Obj(h.name + "SolderPlace", hole, 0.3f, 0.3f);
            info.solderIHPos = Obj(h.name + "Inside", hole, 0, 0);
            info.pointer = Hint(h.name + "Pointer", hole);
            list.Add(hole);
        }
        s.holes = list.ToArray();
        if (drill)
        {
            var spin = tool.Add<TweenRotation>();
            spin.to = new Vector3(0, 0, 180);
            spin.enabled = false;
            var anim = tool.Add<DrillAnim>();
            s.onMouseDown.On(anim.startAnim);
            s.onMouseUp.On(anim.stopAnim);
        }
        else
        {
            var bolt = tool.Add<BoltAnim>();
            bolt.bolt = Obj(name + "Bolt", tool, 0, 0, false);
            s.onMouseDown.On(bolt.startAnim);
            s.onMouseUp.On(bolt.stopAnim);
        }
        s.showTuttorial.On(showTuttorial);
        return s;
    }

    /// <summary>A HoleWithSolderController over an iron or drill made by <see cref="Iron"/>.</summary>
    public static HoleWithSolderController HoleTask(GameObject parent, SolderHoleDrag tool, UnityAction onTaskComplete)
    {
        var hws = Obj(tool.name + "Task", parent).Add<HoleWithSolderController>();
        hws.solder = tool.gameObject;
        tool.onSolded.On(hws.solderTaskComplete);
        hws.onTaskComplete.On(onTaskComplete);
        return hws;
    }
}
