// Gameplay screen 2, the motor's wires: for the green and then the red wire, drag its end to its
// terminal, then solder it with a soldering iron.
using UnityEngine;
using UnityEngine.Events;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the wire screen. Each of the two Wire tasks is a drag of the wire end followed by
    /// soldering with an iron, and it reports to MotorWireAttachController through
    /// greenWireConnected or redWireConnected. Green runs at y = 1 and red at y = -1.5.
    /// </summary>
    static GameObject MotorWireAttachScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<MotorWireAttachController>();
        c.gameplayScript = gc;
        var t = root.Add<MotorWireAttach.TuttorialsController>();
        t.greenWire = Hint("greenWireHint", root); t.redWire = Hint("redWireHint", root); t.solder = Hint("solderHint", root);
        c.greenWireAttachScript = Wire("green", root, 1f, t, t.enableGreenWireTuttorial, c.greenWireConnected);
        c.redWireAttachScript = Wire("red", root, -1.5f, t, t.enableRedWireTuttorial, c.redWireConnected);
        return root;
    }

    static WireAttachController Wire(string p, GameObject root, float y, MotorWireAttach.TuttorialsController t, UnityAction hint, UnityAction connected)
    {
        var w = Obj(p + "WireTask", root).Add<WireAttachController>();
        w.tuttorialsScript = t;
        // The wire end is dragged from (-5, y) to (0, y). Finishing the drag calls wireAttached
        // and hides all hints.
        w.wireAttach = DragItem(p + "Wire", w.gameObject, -5f, y, 0f, y, hint, w.wireAttached);
        w.wireAttach.onComplete.On(t.disableAllTuttorials);
        // The iron starts two units below the row, and its solder point is at (0, y), the same
        // spot the wire end is dragged to.
        var iron = Iron(p + "Iron", w.gameObject, 6f, y - 2f, false, true, Nothing, (p + "SolderPoint", 0f, y));
        iron.onSolded.On(w.solderTaskComplete);
        w.solderDrag = iron.gameObject;
        w.onWireAttachComplete.On(connected);
        return w;
    }
}
