// Stand-in for the NGUI-style tweens TweenPosition, TweenRotation, TweenScale and TweenTransform,
// written from their callers: while enabled on an active object they move their value from start
// to end over duration, then disable themselves and run their onFinished listeners.
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Sampling is always linear from the moment the tweener is enabled, with no delay, easing curve or
/// loop and ping-pong styles, all of which NGUI's UITweener has; onFinished is a UnityEvent here,
/// where NGUI keeps a list of EventDelegate.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public UnityEvent onFinished = new UnityEvent();
    float elapsed;

    protected abstract void Sample(float factor);

    void OnEnable()
    {
        elapsed = 0;
        Sample(0);
    }

    void Update()
    {
        elapsed += Engine.Step;
        // A duration of zero or less reaches the end only on the first Update here, while NGUI's
        // Begin samples the end and disables the tweener at once.
        float f = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
        Sample(f);
        if (f >= 1)
        {
            enabled = false;
            onFinished.Invoke();
        }
    }

    protected static T Prepare<T>(GameObject go, float duration) where T : UITweener, new()
    {
        var t = go.GetComponent<T>() ?? go.AddComponent<T>();
        t.duration = duration;
        return t;
    }

    protected void Restart()
    {
        if (enabled) OnEnable();
        else enabled = true;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool worldSpace;

    protected override void Sample(float f)
    {
        var v = Vector3.Lerp(from, to, f);
        if (worldSpace) transform.position = v; else transform.localPosition = v;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) => Begin(go, duration, pos, false);

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        var t = Prepare<TweenPosition>(go, duration);
        t.worldSpace = worldSpace;
        t.from = worldSpace ? go.transform.position : go.transform.localPosition;
        t.to = pos;
        t.Restart();
        return t;
    }
}

public class TweenRotation : UITweener
{
    /// <summary>Euler angles in degrees.</summary>
    public Vector3 from, to;

    protected override void Sample(float f) =>
        transform.localRotation = Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), f);

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        var t = Prepare<TweenRotation>(go, duration);
        t.from = go.transform.localRotation.eulerAngles;
        t.to = rot.eulerAngles;
        t.Restart();
        return t;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    protected override void Sample(float f) => transform.localScale = Vector3.Lerp(from, to, f);

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var t = Prepare<TweenScale>(go, duration);
        t.from = go.transform.localScale;
        t.to = scale;
        t.Restart();
        return t;
    }
}

/// <summary>Moves position and rotation to those of <see cref="to"/>, from where the object stood when it started.</summary>
public class TweenTransform : UITweener
{
    public Transform to;
    Vector3 startPos;
    Quaternion startRot;

    protected override void Sample(float f)
    {
        if (f == 0) { startPos = transform.position; startRot = transform.rotation; }
        if (to == null) return;
        if (f >= 1 && to.parent == transform.parent) transform.localPosition = to.localPosition;
        else transform.position = Vector3.Lerp(startPos, to.position, f);
        transform.rotation = Quaternion.Slerp(startRot, to.rotation, f);
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform to)
    {
        var t = Prepare<TweenTransform>(go, duration);
        t.to = to;
        t.Restart();
        return t;
    }
}
