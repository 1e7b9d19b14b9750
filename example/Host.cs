// The host's part: starts a scene, reads the player's typed commands (one a line) and runs the
// engine's frames, printing what the player would see and hear.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Starts the program afresh at a scene, with PlayerPrefs kept in the given file.</summary>
    public static void Start(string scene, string prefsPath)
    {
        Engine.Reset();
        PlayerPrefs.path = prefsPath;
        Scenes.Register();
        // For an unknown scene, the registered names are printed and quit is set, so Program's
        // loop reads no commands.
        if (!Engine.scenes.ContainsKey(scene)) { Engine.Print("no scene " + scene + "; the scenes: " + string.Join(", ", Engine.scenes.Keys)); Engine.quit = true; return; }
        // Splash calls Persistent itself, and AllPluginsDemo adds its own ads and analytics
        // managers. Every other scene gets Persistent as well, so it starts with the objects
        // Splash would have left behind.
        Engine.BuildScene(scene, scene == "Splash" || scene == "AllPluginsDemo" ? null : Scenes.Persistent);
        // One frame runs before any command is read.
        Engine.Frame();
    }

    /// <summary>Runs one command; false once the program has ended.</summary>
    public static bool Command(string line)
    {
        // A null separator splits on whitespace, and RemoveEmptyEntries drops runs of spaces, so "
        // tap   Play " gives ["tap", "Play"]; words after the second are used only by "move X Y".
        var parts = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // A blank line is neither echoed nor run.
        if (parts.Length == 0) return !Engine.quit;
        Engine.Print("> " + line.Trim());
        // Only the command is lowercased. The argument keeps its case, but Find compares names
        // ignoring case anyway.
        string cmd = parts[0].ToLowerInvariant(), arg = parts.Length > 1 ? parts[1] : null;
        // Only one object can be held, in Engine.pressed, so press and tap are refused until it is
        // released.
        if ((cmd == "press" || cmd == "tap") && Engine.pressed != null)
        {
            Engine.Print("'" + Engine.pressed.name + "' is still held: release it first");
            return true;
        }
        // An exception from any command goes to Engine.LogException, and the session goes on with
        // the next line.
        try
        {
            switch (cmd)
            {
                case "look": Look(); break;
                case "tap": Tap(arg); break;
                case "press":
                    var go = Touchable(arg);
                    if (go != null) Engine.Press(go);
                    break;
                case "move":
                    if (Engine.pressed == null) { Engine.Print("nothing is held: press something first"); break; }
                    // Two numbers are taken as a screen point, parsed with the invariant culture
                    // so "1.5" reads the same on any locale; "move 100 200" drags to (100, 200,
                    // 0).
                    if (parts.Length >= 3 && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
                        && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
                        Engine.MoveTo(new Vector3(x, y, 0));
                    else
                    {
                        // The target only has to be active, not touchable, because the drag ends
                        // over it rather than touching it.
                        var target = Find(arg, false);
                        if (target == null) Engine.Print("'" + arg + "' is not on screen");
                        else Engine.MoveTo(Camera.main.WorldToScreenPoint(target.transform.position));
                    }
                    break;
                case "release":
                    if (Engine.pressed == null) Engine.Print("nothing is held");
                    else Engine.Release();
                    break;
                case "wait":
                    // A missing, non-numeric or negative argument is rejected; "wait 0" is
                    // allowed.
                    if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var s) && s >= 0) Engine.Run(s);
                    else Engine.Print("wait takes a number of seconds");
                    break;
                case "quit": Engine.quit = true; break;
                default: Engine.Print("commands: look, tap NAME, press NAME, move NAME, move X Y, release, wait SECONDS, quit"); break;
            }
        }
        catch (Exception e) { Engine.LogException(e); }
        // The result stays true until quit is set, whether by the "quit" command or by code that
        // ran during the command.
        return !Engine.quit;
    }

    /// <summary>
    /// An object is touchable when it is active in the hierarchy and its first Collider2D, Collider
    /// or Button is enabled.
    /// </summary>
    static bool CanTouch(GameObject go) =>
        go.activeInHierarchy && (go.GetComponent<Collider2D>() is Collider2D c2 && c2.enabled
            || go.GetComponent<Collider>() is Collider c3 && c3.enabled
            || go.GetComponent<Button>() is Button b && b.enabled);

    static GameObject Find(string name, bool touchable)
    {
        if (name == null) return null;
        // These are all active objects with the name, ignoring case, in Engine.objects order.
        var live = Engine.objects.Where(o => o.activeInHierarchy && string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase)).ToList();
        // A touchable match wins. If there is none, the first live match is returned only when
        // touchable is false, so with two "Play" objects where only the second has a Button, the
        // second is chosen.
        return live.FirstOrDefault(CanTouch) ?? (touchable ? null : live.FirstOrDefault());
    }

    static GameObject Touchable(string name)
    {
        var go = Find(name, true);
        // A second, untouchable search tells an absent object apart from one that is present but
        // can't be touched.
        if (go == null) Engine.Print("'" + name + (Find(name, false) == null ? "' is not on screen" : "' can't be touched now"));
        return go;
    }

    static void Tap(string name)
    {
        var go = Touchable(name);
        if (go == null) return;
        var button = go.GetComponent<Button>();
        // An enabled Button has its onClick invoked directly, between StartPending and one frame.
        // Anything else is pressed and released at once, as a tap on its collider.
        if (button != null && button.enabled)
        {
            Engine.StartPending();
            button.onClick.Invoke();
            Engine.Frame();
        }
        else
        {
            Engine.Press(go);
            Engine.Release();
        }
    }

    static void Look()
    {
        var cam = Camera.main;
        // Looping over a copy keeps the loop from reading Engine.objects directly.
        foreach (var go in Engine.objects.Where(o => o.activeInHierarchy).ToList())
        {
            if (go.tag == "Hint") Engine.Print("  hint: " + go.name);
            var text = go.GetComponent<Text>();
            if (text != null && text.enabled) Engine.Print("  text " + go.name + ": " + text.text);
            var bar = go.GetComponent<FProgressBar.ProgressBarController>();
            // The bar's value is scaled by 100 and rounded, so 0.456 prints as 46%.
            if (bar != null) Engine.Print("  bar " + go.name + ": " + Math.Round(bar.getValue() * 100) + "%");
            if (!CanTouch(go)) continue;
            var image = go.GetComponent<Image>();
            // Buttons are listed with their image's sprite name, where the override sprite comes
            // before the normal one; buttons print whether or not they are on screen.
            if (go.GetComponent<Button>() != null) Engine.Print("  button " + go.name + (image == null ? "" : " (" + (image.overrideSprite ?? image.sprite)?.name + ")"));
            else if (cam != null)
            {
                var p = cam.WorldToScreenPoint(go.transform.position);
                // Other touchables are listed only if they project inside the screen and in front
                // of the camera; with the default 1334x750, an x of 1400 is skipped.
                if (p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height || p.z <= 0) continue;
                // The rounded coordinates can be fed straight back to "move X Y".
                Engine.Print($"  {go.name} at {Math.Round(p.x)} {Math.Round(p.y)}");
            }
        }
    }
}
