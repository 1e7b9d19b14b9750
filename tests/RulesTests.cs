/*
 * Checks two rules outside any scene. The scalable camera's orthographic size keeps the designed
 * 1334-wide view on narrower screens, and the progress bar clamps its value to the range 0 to 1.
 */
using FProgressBar;
using UnityEngine;
using Xunit;

public class RulesTests
{
    /// <summary>
    /// Resets the engine, sets the screen size, builds a camera tagged MainCamera and runs one
    /// frame so its scripts can size it; the finally block restores 1334 by 750 for later tests.
    /// </summary>
    static float CameraSize(int width, int height)
    {
        Engine.Reset();
        Screen.width = width; Screen.height = height;
        try
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            cam.AddComponent<Camera>();
            cam.AddComponent<ScalableCamera>();
            Engine.Frame();
            return Camera.main.orthographicSize;
        }
        finally { Screen.width = 1334; Screen.height = 750; }
    }

    [Fact]
    public void CameraKeepsTheDesignedWidthOnNarrowerScreens()
    {
        // At 1334 by 750 the size is 750 / 4 / 35 = 5.357; at 1024 by 768 it grows by (1334 / 750)
        // / (4 / 3) = 1.334 to about 7.146, so the width still fits.
        Assert.Equal(750f / 4 / 35, CameraSize(1334, 750), 4);
        Assert.Equal(750f / 4 / 35 * (1334f / 750) / (4f / 3), CameraSize(1024, 768), 4);
    }

    [Fact]
    public void ProgressBarClampsToZeroToOne()
    {
        Engine.Reset();
        var bar = new GameObject("bar").AddComponent<ProgressBarController>();
        bar.fillMask = new GameObject("fill").transform;
        bar.setValue(-0.5f); Assert.Equal(0f, bar.getValue());
        bar.setValue(0.4f); Assert.Equal(0.4f, bar.getValue());
        bar.setValue(1.7f); Assert.Equal(1f, bar.getValue());
        // Increases clamp too: 0.8 + 0.5 gives 1, 0.2 - 0.3 gives 0, and 0.25 added to 0 gives
        // 0.25.
        bar.setValue(0.8f); bar.increaseValue(0.5f); Assert.Equal(1f, bar.getValue());
        bar.setValue(0.2f); bar.increaseValue(-0.3f); Assert.Equal(0f, bar.getValue());
        bar.increaseValue(0.25f); Assert.Equal(0.25f, bar.getValue());
    }
}
