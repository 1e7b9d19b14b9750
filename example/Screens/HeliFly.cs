// Gameplay screen 9, the flight: the on/off button starts the helicopter's take-off, and the Home
// button shows after the flight.
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Builds the flight screen under root: a helicopter sprite with two rotor children, an on/off
    /// button wired to startHelicopter, a hand hint and a hidden Home button. The helicopter's
    /// take-off scale tween starts disabled, and when it finishes it calls startFlying. The rotor
    /// tweens and the helicopter's rotation and Animator are also added disabled, so nothing moves
    /// until the controller enables them.
    /// </summary>
    static GameObject HeliFlyScreen(GameplayController gc, GameObject root)
    {
        var c = root.Add<HeliFlyController>();
        c.helicopter = Obj("helicopter", root).Sprite();
        var takeOff = c.helicopter.Add<TweenScale>();
        // The take-off grows the helicopter from 0.8 scale over 2 seconds.
        takeOff.from = new Vector3(0.8f, 0.8f, 1);
        takeOff.duration = 2f;
        takeOff.enabled = false;
        takeOff.onFinished.On(c.startFlying);
        c.helicopter.Add<TweenRotation>().enabled = false;
        c.helicopter.Add<Animator>().enabled = false;
        c.backWing = Obj("backWing", c.helicopter, -3f, 0.5f).Sprite();
        c.backWing.Add<TweenRotation>().to = new Vector3(0, 0, 360);
        c.backWing.GetComponent<TweenRotation>().enabled = false;
        c.upperWing = Obj("upperWing", c.helicopter, 0, 1.5f).Sprite();
        // Scaling to x = -1 mirrors the upper rotor, which gives a flapping effect.
        c.upperWing.Add<TweenScale>().to = new Vector3(-1, 1, 1);
        c.upperWing.GetComponent<TweenScale>().enabled = false;
        c.onOfbtn = Button("OnOff", root, c.startHelicopter);
        // The button starts showing the off sprite. btnOn is kept on the controller for swapping
        // in later.
        c.onOfbtn.Add<Image>().sprite = new Sprite("btnOff");
        c.btnOn = new Sprite("btnOn");
        c.hand = Obj("onOffHand", root);
        c.hand.tag = "Hint";
        c.homeBtn = Button("Home", root, gc.homeBtnClick);
        // The Home button stays hidden until the controller turns it on after the flight.
        c.homeBtn.SetActive(false);
        return root;
    }
}
