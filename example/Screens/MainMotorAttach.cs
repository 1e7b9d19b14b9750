// Gameplay screen 4, the main motor: drill a hole in the bottle, drag the motor in and the gear onto
// it, then the bottle slides aside and each of two screws is placed and driven in with a screwdriver.
using UnityEngine;
using UnityEngine.Events;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the main motor screen. Every task object is parented to bottleWithElements, so the
    /// disabled TweenPosition on it moves the drill, motor, gear and screws together to x = -2 once
    /// enabled. The flow runs through callbacks on MainMotorAttachController: the hole task calls
    /// solderHoleComplete, the motor placement raises motorAttached, the gear calls
    /// gearPlaceComplete, and each screw task calls leftScrewPlaced or rightScrewPlaced. One shared
    /// TuttorialsController supplies every hint, and each finishing drag hides all hints.
    /// </summary>
    static GameObject MainMotorAttachScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<MainMotorAttachController>();
        c.gameplayScript = gc;
        var t = c.tuttorialScript = root.Add<MainMotorAttach.TuttorialsController>();
        t.solderHole = Hint("drillHint", root); t.motorDrag = Hint("motorHint", root); t.gearDrag = Hint("gearHint", root);
        t.screwDrag = Hint("screwHint", root); t.screwDriver = Hint("screwDriverHint", root);

        c.bottleWithElements = Obj("bottleWithElements", root).Sprite();
        var move = c.bottleWithElements.Add<TweenPosition>();
        move.to = new Vector3(-2, 0, 0);
        move.enabled = false;
        var bottle = c.bottleWithElements;

        // The drill starts at (6, 1.5). The tuple names the hole target at (0, 1.5) on the bottle.
        var drill = Iron("drill", bottle, 6f, 1.5f, true, false, Nothing, ("hole", 0f, 1.5f));
        drill.onMouseDown.On(t.disableAllTuttorials);
        c.holeWSController = HoleTask(bottle, drill, c.solderHoleComplete);

        var mp = c.motorPlacementScript = Obj("motorPlacement", bottle).Add<MotorPlacementController>();
        mp.motorAppear = Obj("motorAppear", mp.gameObject, -5f, 0f, false).Sprite();
        // Slide returns an object whose onFinished fires motorAppeared, so the draggable motor can
        // be revealed after the appear animation.
        mp.motorAppear.Slide(0, 8).onFinished.On(mp.motorAppeared);
        mp.bottleMask = Obj("bottleMask", mp.gameObject, 0, 0, false).Sprite();
        mp.attachMotor = DragItem("motor", mp.gameObject, -5f, 0f, 0f, 0f, t.enableMotorDragTuttorial, mp.motorAttachComplete, w: 1.5f, h: 1.5f).gameObject;
        mp.attachMotor.GetComponent<Attach1ItemController>().onComplete.On(t.disableAllTuttorials);
        // The draggable motor starts inactive. Until the controller activates it, the player
        // cannot drag the motor before it has appeared.
        mp.attachMotor.SetActive(false);
        mp.motorPlaced = Obj("motorPlaced", mp.gameObject, 0, 0, false).Sprite();
        mp.onTaskComplete.On(c.motorAttached);

        // The gear is dragged from (5, -1) to (0, 1.5).
        var gear = DragItem("gear", bottle, 5f, -1f, 0f, 1.5f, t.enableGearDragTuttorial, c.gearPlaceComplete);
        gear.onComplete.On(t.disableAllTuttorials);
        var click = gear.dragItem.Add<GearAttachClick>();
        // The original sprite is read from the drag item's SpriteRenderer so GearAttachClick can
        // swap between it and "gearHeld".
        click.origonalS = gear.dragItem.GetComponent<SpriteRenderer>().sprite;
        click.changeS = new Sprite("gearHeld");
        c.gearAttached = gear.gameObject;
        // This marker is a child of the gear's drag object, 1.7 units up.
        c.gearPlacePos = Obj("gearPlacePos", gear.gameObject, 0f, 1.7f);

        // The two screws differ only in x, -1 for left and 1 for right, and share the tutorial
        // controller.
        c.screwAttach1Script = Screw("left", bottle, -1f, t, c.leftScrewPlaced);
        c.screwAttach2Script = Screw("right", bottle, 1f, t, c.rightScrewPlaced);
        return root;
    }

    /// <summary>One screw at (x, -1.5): drag it into its hole, then turn it in with a screwdriver until it sinks to -1.9.</summary>
    static ScrewAttachController Screw(string p, GameObject bottle, float x, MainMotorAttach.TuttorialsController t, UnityAction placed)
    {
        // Each screw task has two stages. The screw is dragged to (x, -1.5) and completes through
        // screwPlaceComplete. Then the driver turns it, and ScrewToolDrag completion calls
        // screwDriverTaskComplete. sa.onTaskComplete finally reports to the screen through placed.
        var sa = Obj(p + "ScrewTask", bottle).Add<ScrewAttachController>();
        sa.tuttorialsScript = t;
        sa.screwPlace = DragItem(p + "Screw", sa.gameObject, 5f, -3.5f, x, -1.5f, t.enableScrewDragTuttorial, sa.screwPlaceComplete, w: 0.5f, h: 0.5f);
        sa.screwPlace.onComplete.On(t.disableAllTuttorials);

        // The head is tagged "screw" and sits exactly on the drag target (x, -1.5), with a 3D
        // trigger box for the driver tip to hit.
        sa.screw = Obj(p + "ScrewHead", sa.gameObject, x, -1.5f, false).Sprite().Box3D(0.6f, 0.6f, true);
        sa.screw.tag = "screw";
        var info = sa.screw.Add<ScrewInfo>();
        var sink = sa.screw.Add<TweenTransform>();
        // The sink target is a separate object 0.4 units lower (-1.5 to -1.9), reached over 2
        // seconds once the tween is enabled.
        sink.to = Obj(p + "ScrewDown", sa.gameObject, x, -1.9f).transform;
        sink.duration = 2f;
        sink.enabled = false;

        var driver = sa.screwDriverDrag = Obj(p + "ScrewDriver", sa.gameObject, 6f, -2f, false).Sprite().Box3D();
        driver.Slide(6, 0);
        var tool = driver.Add<ScrewToolDrag>();
        tool.toolButton = Obj(p + "ScrewDriverButton", driver).Sprite();
        tool.toolCollider = Obj(p + "ScrewDriverTip", driver, 0, 0, false).Sprite().Box3D(0.4f, 0.4f, true);
        var anim = tool.toolCollider.Add<ScrewDriverAnim>();
        var collide = tool.toolCollider.Add<ScrewToolCollide>();
        collide.toolDrag = driver;
        // Touching and leaving the screw drive two animations at once: the screw's ScrewInfo and
        // the driver tip's ScrewDriverAnim start and stop together.
        collide.onAnimPlay.On(info.playAnim, anim.startAnim);
        collide.onAnimPause.On(info.stopAnim, anim.stopAnim);
        // Each driver works on exactly one screw, the head of its own task.
        tool.screws = new[] { sa.screw };
        tool.particalStars = Stars(p + "ScrewHeadStars", sa.gameObject);
        tool.onToolTaskComplete.On(sa.screwDriverTaskComplete);
        sa.onTaskComplete.On(placed);
        return sa;
    }
}
