// Helpers that the scene code uses to make objects as a scene file would hold them.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Most helpers that take `this GameObject` return that same object so calls chain, as in
/// Obj(...).Sprite().Box(...); Slide instead returns the tween it adds.
/// </summary>
public static class Build
{
    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name);
        // A null parent gives SetParent(null), which leaves the object at the root. The position
        // is set after parenting, so x and y are local to the parent.
        go.transform.SetParent(parent?.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        // Passing active false builds objects, such as screens and hints, hidden until a script
        // shows them.
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(this GameObject go) where T : Component, new() => go.AddComponent<T>();

    public static GameObject Box(this GameObject go, float w = 1, float h = 1, bool trigger = false, bool enabled = true)
    {
        var c = go.AddComponent<BoxCollider2D>();
        // A depth of 0 suits the 2D collider; Box3D below gives its BoxCollider a depth of 1.
        c.size = new Vector3(w, h, 0);
        c.isTrigger = trigger;
        c.enabled = enabled;
        return go;
    }

    public static GameObject Box3D(this GameObject go, float w = 1, float h = 1, bool trigger = false, bool enabled = true)
    {
        var c = go.AddComponent<BoxCollider>();
        c.size = new Vector3(w, h, 1);
        c.isTrigger = trigger;
        c.enabled = enabled;
        return go;
    }

    /// <summary>A slide-in from an offset to where the object stands.</summary>
    public static TweenPosition Slide(this GameObject go, float dx, float dy, float duration = 1f, bool enabled = true)
    {
        var t = go.AddComponent<TweenPosition>();
        t.to = go.transform.localPosition;
        // The tween ends where the object stands and starts at the offset, so an object at (2, 3)
        // with Slide(0, -8) moves from (2, -5) up to (2, 3).
        t.from = t.to + new Vector3(dx, dy, 0);
        t.duration = duration;
        t.enabled = enabled;
        return t;
    }

    public static GameObject Hint(string name, GameObject parent)
    {
        var go = Obj(name, parent, 0, 0, false);
        // Host.Look lists active objects with this tag as hints; they start inactive, so they only
        // appear once a script shows them.
        go.tag = "Hint";
        return go;
    }

    public static GameObject Button(string name, GameObject parent, params UnityAction[] onClick)
    {
        var go = Obj(name, parent);
        var b = go.AddComponent<Button>();
        // Listeners run in the order given, so a button built with (openSettings, normalBtnSound)
        // opens the panel first and then plays the sound.
        foreach (var a in onClick) b.onClick.AddListener(a);
        return go;
    }

    public static Text Label(string name, GameObject parent, string text = "")
    {
        var t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static void On(this UnityEvent e, params UnityAction[] calls)
    {
        foreach (var c in calls) e.AddListener(c);
    }

    public static GameObject Sprite(this GameObject go, string sprite = null)
    {
        // The sprite takes the object's own name unless a sprite name is given.
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite ?? go.name);
        return go;
    }

    public static GameObject Scale(this GameObject go, float x, float y)
    {
        go.transform.localScale = new Vector3(x, y, 1);
        return go;
    }

    public static GameObject Camera(GameObject parent = null)
    {
        var cam = Obj("Main Camera", parent);
        cam.tag = "MainCamera";
        // At z = -10 the camera stands in front of objects at z = 0, which Look needs because it
        // skips points with a screen z of 0 or less.
        cam.transform.localPosition = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        cam.AddComponent<ScalableCamera>();
        return cam;
    }
}
