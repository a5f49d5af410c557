// Host side of the engine stand-in: the player loop, scene loading, coroutines and the input
// devices, for the example and the tests. Not part of the engine's scripting surface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Scene name to the builder that makes its objects, run by Application.LoadLevel.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>What the last OnGUI pass showed.</summary>
        public static readonly List<string> Drawn = new List<string>();

        /// <summary>Input.mousePosition, in pixels.</summary>
        public static Vector3 mousePosition;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
        internal static readonly Dictionary<string, float> held = new Dictionary<string, float>();
        internal static readonly HashSet<string> guiClicks = new HashSet<string>();
        internal static string levelToLoad;
        internal static string typed;
        static readonly Dictionary<string, int> heldSince = new Dictionary<string, int>();
        static readonly List<Routine> routines = new List<Routine>();
        static GameObject hovered;
        static int frameCount;

        sealed class Routine
        {
            public Component owner;
            public IEnumerator body;
            public int frame;
            public float until;
        }

        /// <summary>An asset: never found, woken or updated; its copies are.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = 1f / 60f * Time.timeScale;
            Time.time += Time.deltaTime;
            Physics.Step();
            foreach (MonoBehaviour b in Behaviours(false))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Behaviours(true)) Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner) routines.Remove(r);
                else if (r.frame < frameCount && Time.time >= r.until) Advance(r);
            }
            foreach (MonoBehaviour b in Behaviours(true)) Call(b, "LateUpdate");
            Drawn.Clear();
            foreach (MonoBehaviour b in Behaviours(true)) Call(b, "OnGUI");
            guiClicks.Clear();
            if (levelToLoad != null) LoadLevel();
            foreach (var d in destroys.Where(d => d.due <= Time.time).ToArray())
            {
                destroys.Remove(d);
                Remove(d.target);
            }
        }

        /// <summary>Runs frames for that many real seconds, 60 a second.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60f); i > 0; i--) Frame();
        }

        /// <summary>Empties the scene and the scene builders, sets time back and drops input.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            components.Clear();
            destroys.Clear();
            routines.Clear();
            Scenes.Clear();
            Drawn.Clear();
            held.Clear();
            heldSince.Clear();
            guiClicks.Clear();
            Physics.Reset();
            typed = levelToLoad = null;
            hovered = null;
            frameCount = 0;
            mousePosition = Vector3.zero;
            Time.time = Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Application.loadedLevelName = null;
            Screen.showCursor = true;
            QualitySettings.currentLevel = default(QualityLevel);
            AudioListener.pause = false;
        }

        /// <summary>Holds an axis, button or key; GetButtonDown sees it in the next frame only.</summary>
        public static void Hold(string name, float value = 1f)
        {
            held[name] = value;
            heldSince[name] = frameCount + 1;
        }

        public static void Release(string name)
        {
            held.Remove(name);
            heldSince.Remove(name);
        }

        internal static bool IsDown(string name)
        {
            return heldSince.TryGetValue(name, out int frame) && frame == frameCount;
        }

        /// <summary>Sends OnMouseDown to the object's behaviours.</summary>
        public static void Click(GameObject obj) { obj.SendMessage("OnMouseDown"); }

        /// <summary>OnMouseExit to the object hovered before, OnMouseEnter to obj (null: exit only).</summary>
        public static void Hover(GameObject obj)
        {
            if (hovered) hovered.SendMessage("OnMouseExit");
            hovered = obj;
            if (obj) obj.SendMessage("OnMouseEnter");
        }

        /// <summary>GUILayout.Button(text) is true in the next OnGUI pass.</summary>
        public static void ClickGui(string text) { guiClicks.Add(text); }

        /// <summary>The next GUILayout.TextField gives this text.</summary>
        public static void Type(string text) { typed = text; }

        internal static GameObject GameObjectOf(Object o) { return o is Component c ? c.gameObject : (GameObject)o; }

        /// <summary>The live scene behaviours that have, or have not yet, started.</summary>
        static List<MonoBehaviour> Behaviours(bool started)
        {
            return components.OfType<MonoBehaviour>().Where(b => b && b.started == started).ToList();
        }

        /// <summary>Awake and then Main, for a component of a scene object.</summary>
        internal static void Wake(Component component)
        {
            if (!component.gameObject.inScene || !(component is MonoBehaviour)) return;
            Call(component, "Awake");
            Call(component, "Main");
        }

        /// <summary>Calls a method by name; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(Component target, string method, object value = null)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return;
            object result;
            try
            {
                result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine) StartCoroutine(target, routine);
        }

        /// <summary>Runs to the first yield at once.</summary>
        internal static Coroutine StartCoroutine(Component owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
            return new Coroutine();
        }

        /// <summary>WaitForSeconds goes on once game time has grown by it; any other yield next frame.</summary>
        static void Advance(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frameCount;
            r.until = r.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : float.NegativeInfinity;
        }

        static void Remove(Object target)
        {
            if (!target) return;
            if (target is GameObject o)
            {
                foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
                o.transform.parent?.children.Remove(o.transform);
                objects.Remove(o);
                foreach (Component c in o.components)
                {
                    c.destroyed = true;
                    components.Remove(c);
                }
            }
            else if (target is Component c)
            {
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
            target.destroyed = true;
        }

        /// <summary>Destroys every scene object that DontDestroyOnLoad did not keep, then builds the level.</summary>
        static void LoadLevel()
        {
            string name = levelToLoad;
            levelToLoad = null;
            foreach (GameObject o in objects.Where(o => !o.transform.root.gameObject.kept).ToArray()) Remove(o);
            Application.loadedLevelName = name;
            if (Scenes.TryGetValue(name, out Action build)) build();
        }
    }
}
