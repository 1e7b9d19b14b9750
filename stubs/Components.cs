// Stand-in for UnityEngine's components and services that the scripts use: Camera, Screen, Input,
// Application, Debug, PlayerPrefs (kept in a file), WaitForSeconds, audio, Animator, particles,
// sprites, colliders and the inspector attributes. Audio and particles print instead of playing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }
    }

    public static class Screen
    {
        public static int width = 1334;
        public static int height = 750;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.Print("[app] quit");
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("[log] " + message);
        public static void LogError(object message) => Engine.Print("[error] " + message);
        public static void LogError(object message, Object context) => LogError(message);
    }

    /// <summary>Ints kept in memory and in the file at <see cref="path"/> (one key=value a line).</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static string file;

        public static string path
        {
            get => file;
            set
            {
                file = value;
                ints.Clear();
                if (file != null && File.Exists(file))
                    foreach (var line in File.ReadAllLines(file))
                    {
                        var i = line.LastIndexOf('=');
                        if (i > 0 && int.TryParse(line.Substring(i + 1), out var v)) ints[line.Substring(0, i)] = v;
                    }
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            if (file != null) File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
        }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AudioSource : Behaviour
    {
        float vol = 1;
        public AudioClip clip;
        public float volume { get => vol; set => vol = Mathf.Clamp01(value); }
        public void Play() => Engine.Print("[sound] " + name + " plays " + (clip == null ? "nothing" : clip.name));
        public void Pause() => Engine.Print("[sound] " + name + " paused");
    }

    public sealed class Animator : Behaviour { }

    public sealed class ParticleSystem : Component
    {
        public void Play() => Engine.Print("[stars] " + name);
    }

    public sealed class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public sealed class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector3 size = Vector3.one;
    }

    public sealed class Rigidbody2D : Component
    {
        public float gravityScale = 1, mass = 1;
    }

    public sealed class Collision2D
    {
        public Collision2D(Component other) { collider = other as Collider2D; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var l in listeners.ToList()) l();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : Behaviour
    {
        public Sprite sprite, overrideSprite;
    }

    public sealed class Text : Behaviour
    {
        public string text = "";
    }

    public sealed class Button : Behaviour
    {
        public sealed class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}
