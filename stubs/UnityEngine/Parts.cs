// Stand-in for the game engine's parts that only record (animation, sound, GUI text and
// textures, renderer, camera) and its plain statics, written from what the game's scripts use.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>ClampForever is not 0, so a wrapMode that was never set is not ClampForever.</summary>
    public enum WrapMode
    {
        ClampForever = 1
    }

    public enum QueueMode
    {
        CompleteOthers,
        PlayNow
    }

    public enum QualityLevel
    {
        Fastest,
        Good,
        Fantastic
    }

    public enum KeyCode
    {
        Y
    }

    /// <summary>Records the clip that plays; clips have no length, so a queued clip plays at once.</summary>
    public class Animation : Behaviour
    {
        public WrapMode wrapMode;
        string clip;

        public void Play(string animation) { clip = animation; }

        public void PlayQueued(string animation, QueueMode queue) { clip = animation; }

        public bool IsPlaying(string name) { return clip == name; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Camera : Behaviour
    {
        /// <summary>The first live camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return Engine.components.OfType<Camera>().FirstOrDefault(c => c && c.gameObject.tag == "MainCamera"); }
        }

        /// <summary>A 640 x 480 screen seen with a 60 degree vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float half = MathF.Tan(30f * Mathf.Deg2Rad);
            float across = (position.x / 640f * 2f - 1f) * half * 640f / 480f;
            float up = (position.y / 480f * 2f - 1f) * half;
            return new Ray(transform.position, transform.rotation * new Vector3(across, up, 1f));
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static bool showCursor = true;
    }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    /// <summary>The scene loading and the hosting web page's side of the engine.</summary>
    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) { Engine.levelToLoad = name; }

        /// <summary>Writes the JavaScript call the page would run as one line on standard output.</summary>
        public static void ExternalCall(string functionName, params object[] args)
        {
            Console.WriteLine(functionName + "(" + string.Join(", ", args.Select(Script)) + ")");
        }

        public static void ExternalEval(string script) { Console.WriteLine(script); }

        static string Script(object value)
        {
            if (value is string s) return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.mousePosition; } }

        public static float GetAxis(string axisName) { return Engine.held.TryGetValue(axisName, out float value) ? value : 0f; }

        public static bool GetButton(string buttonName) { return Engine.held.ContainsKey(buttonName); }

        public static bool GetButtonDown(string buttonName) { return Engine.IsDown(buttonName); }

        public static bool GetKey(KeyCode key) { return GetButton(key.ToString().ToLowerInvariant()); }

        public static bool GetKeyDown(string name) { return Engine.IsDown(name); }
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption()
        {
        }
    }

    /// <summary>The debug GUI: what it shows goes to Engine.Drawn, what the host clicks or types comes back.</summary>
    public static class GUILayout
    {
        public static void Label(string text) { Engine.Drawn.Add(text); }

        public static bool Button(string text) { return Engine.guiClicks.Contains(text); }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            string typed = Engine.typed;
            Engine.typed = null;
            return typed ?? text;
        }

        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }

        public static void BeginHorizontal()
        {
        }

        public static void EndHorizontal()
        {
        }
    }
}
