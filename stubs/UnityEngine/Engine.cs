// Stand-in for the Unity engine (UnityEngine): the player loop. The start (example/) registers a
// builder for each scene, loads one, gives input and runs frames; this class does the engine's
// part of each frame. Not the engine itself, and no renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The start's builder for each scene name that Application.LoadLevel takes.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<Drawn> Drawn = new List<Drawn>();

        /// <summary>The file that PlayerPrefs keeps its values in.</summary>
        public static string PrefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        public static bool QuitRequested { get; internal set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string loadedLevel, pendingLevel;
        internal static int frame;
        internal static double now;
        /// <summary>Game time of one frame, in seconds, and how near a due time counts as reached.</summary>
        const double FrameTime = 0.02, Slack = 1e-4;
        internal static bool building;
        static Vector2? click;
        static readonly List<(GameObject target, double at)> doomed = new List<(GameObject, double)>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        class Timer { public MonoBehaviour owner; public string method; public double at; public float repeat; public bool done; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int frame; }

        /// <summary>Clears the scene, time, input and the GUI, as at the start of a run.</summary>
        public static void Reset()
        {
            ClearScene();
            Input.axes.Clear(); Input.held.Clear(); Input.keysDown.Clear();
            loadedLevel = pendingLevel = Debug.last = null;
            click = null;
            QuitRequested = false;
            frame = 0;
            now = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
        }

        /// <summary>A prefab neither runs nor is found; Instantiate clones it.</summary>
        public static GameObject Prefab(GameObject original)
        {
            original.isPrefab = true;
            return original;
        }

        /// <summary>Destroys the scene and makes the named one at once.</summary>
        public static void Load(string name)
        {
            if (!Scenes.TryGetValue(name, out Action build))
            {
                Console.Error.WriteLine($"Scene '{name}' has no builder: nothing loaded.");
                return;
            }
            ClearScene();
            loadedLevel = name;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (GameObject g in objects.ToList())
                if (g.Live) Wake(g);
        }

        static void ClearScene()
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            objects.Clear(); doomed.Clear(); timers.Clear(); routines.Clear(); Drawn.Clear();
            Physics2D.touching.Clear();
        }

        /// <summary>Runs one frame of FrameTime game time (none while timeScale is 0).</summary>
        public static void Step()
        {
            frame++;
            Time.deltaTime = (float)(FrameTime * Time.timeScale);
            now += FrameTime * Time.timeScale;
            Each(null);
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Physics2D.Step(Time.deltaTime);
            }
            Each("Update");
            RunTimers();
            RunRoutines();
            Drawn.Clear();
            Each("OnGUI");
            foreach (GUITexture hud in Live().SelectMany(g => g.components.OfType<GUITexture>()))
                if (hud.enabled && hud.texture) Record("texture", new Rect(), hud.texture.name, null);
            click = null;
            Input.keysDown.Clear();
            foreach (var d in doomed.ToList())
                if (d.at <= now + Slack) { doomed.Remove(d); Kill(d.target); }
            if (pendingLevel != null)
            {
                string name = pendingLevel;
                pendingLevel = null;
                Load(name);
            }
        }

        public static void SetAxis(string name, float value) => Input.axes[name] = value;

        /// <summary>Holds or releases a button such as Fire1, a key such as Escape, or the mouse ("mouse").</summary>
        public static void Hold(string name, bool down)
        {
            if (name == "mouse" && down && !Input.held.Contains(name)) Input.mouseFrame = frame + 1;
            if (down) Input.held.Add(name); else Input.held.Remove(name);
        }

        /// <summary>The key is down for the next frame.</summary>
        public static void Press(KeyCode key) => Input.keysDown.Add(key);

        /// <summary>Mouse position in pixels, y up.</summary>
        public static void MoveMouse(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);

        /// <summary>In the next frame, the first Button drawn whose Rect holds this GUI point (y down) returns true.</summary>
        public static void Click(float x, float y) => click = new Vector2(x, y);

        /// <summary>The objects of the running scene; prefabs and destroyed objects are left out.</summary>
        public static IEnumerable<GameObject> Live() => objects.Where(g => g.Live);

        internal static void Record(string kind, Rect rect, string name, string text) =>
            Drawn.Add(new Drawn { Kind = kind, Rect = rect, Name = name, Text = text });

        internal static bool TakeClick(Rect rect)
        {
            if (!(click is Vector2 point) || !rect.Contains(point)) return false;
            click = null;
            return true;
        }

        internal static void Wake(GameObject g)
        {
            if (g.awake) return;
            g.awake = true;
            foreach (Component c in g.components.ToList()) Wake(c);
            foreach (Transform child in g.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (c is Animation clip)
                foreach (MonoBehaviour script in c.gameObject.components.OfType<MonoBehaviour>())
                    Invoke(script, clip.endEvent, clip.clipLength, 0f);
            if (!(c is MonoBehaviour b)) return;
            Send(b, "Awake");
            if (b.enabled) Send(b, "OnEnable");
        }

        internal static GameObject Clone(GameObject original, (Vector3 position, Quaternion rotation)? place)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            if (place is var (position, rotation))
            {
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            }
            if (!building) Wake(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject from, Dictionary<Object, Object> map)
        {
            var to = new GameObject(from.name) { tag = from.tag, layer = from.layer, awake = false };
            map[from] = to;
            map[from.transform] = to.transform;
            to.transform.local = from.transform.local;
            to.transform.rotation = from.transform.rotation;
            foreach (Component c in from.components.Where(c => !(c is Transform)))
                map[c] = to.AddComponent(c.GetType());
            foreach (Transform child in from.transform.children)
                CopyTree(child.gameObject, map).transform.Attach(to.transform);
            return to;
        }

        /// <summary>Public fields are copied; those that point into the original point into the copy.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    f.SetValue(to, value is Object o && map.TryGetValue(o, out Object mapped) ? mapped : value);
                }
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
        }

        internal static void Destroy(GameObject target, float delay)
        {
            if (target) doomed.Add((target, now + delay));
        }

        static void Kill(GameObject g)
        {
            if (g.destroyed) return;
            foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            g.transform.Attach(null);
            objects.Remove(g);
        }

        /// <summary>Calls a message on every running behaviour, each started before its first message.</summary>
        static void Each(string message)
        {
            var behaviours = objects.Where(g => g.Live && g.awake)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.destroyed || !b.enabled) continue;
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
                if (message != null) Send(b, message);
            }
        }

        /// <summary>Calls a method by name, public or not, as the engine's messages do.</summary>
        internal static void Send(object target, string name, params object[] args)
        {
            var key = (target.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = target.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null) return;
            try { method.Invoke(target, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat) =>
            timers.Add(new Timer { owner = owner, method = method, at = now + time, repeat = repeat });

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (Timer t in timers)
                if (ReferenceEquals(t.owner, owner) && t.method == method) t.done = true;
        }

        static void RunTimers()
        {
            foreach (Timer t in timers.ToList())
            {
                if (t.done || t.at > now + Slack) continue;
                if (t.owner.destroyed) { t.done = true; continue; }
                if (t.repeat > 0) t.at += t.repeat; else t.done = true;
                Send(t.owner, t.method);
            }
            timers.RemoveAll(t => t.done);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Advance(routine)) routines.Add(routine);
            return new Coroutine();
        }

        /// <summary>Runs to the next yield: null waits a frame, WaitForSeconds that much game time.</summary>
        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
            r.frame = frame + 1;
            r.at = r.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
            return true;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToList())
                if (r.owner.destroyed || frame >= r.frame && now + Slack >= r.at && !Advance(r))
                    routines.Remove(r);
        }
    }
}
