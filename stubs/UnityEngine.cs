// Stand-in for the Unity engine, which cannot run here: not Unity's code, only the members that src/
// calls, plus the few that the start (example/) uses to build scenes and drive frames. It is a plain
// frame loop with 2D circle contacts; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>A turn about z alone, in degrees: the scripts only turn in the plane.</summary>
    public struct Quaternion
    {
        internal float z;
        public static Quaternion identity => default;
    }

    public class Object
    {
        public string name;

        /// <summary>Copies the object with its children and components, keeping its active state.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy(null);
            copy.name += "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// This cast accepts only GameObjects, while Unity's Destroy also removes a single
        /// component. Removal waits for the frame's end sweep, and OnDestroy is never called,
        /// unlike Unity.
        /// </summary>
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Component =>
            Engine.scene.Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, gone;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            Engine.scene.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// This stub only sets the flag: no OnEnable or OnDisable runs, unlike Unity. A newly
        /// active script gets Awake and Start from the engine's later passes.
        /// </summary>
        public void SetActive(bool value) => active = value;
        /// <summary>
        /// Transform is not kept in components, so GetComponent&lt;Transform&gt;() gives null here,
        /// while Unity returns the object's transform.
        /// </summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // This stub runs no Awake here. Unity runs Awake inside AddComponent when the object
            // is active, but here it waits for the engine's next Awaken pass.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.angle = transform.angle;
            foreach (Component c in components) copy.components.Add(c.CopyTo(copy));
            foreach (Transform child in transform.children.ToList()) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Transform
    {
        public readonly GameObject gameObject;
        public Vector3 localPosition;
        internal float angle;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        internal Transform(GameObject owner) { gameObject = owner; }

        /// <summary>
        /// This stub keeps the local position, so the world position shifts with the new parent.
        /// Unity's SetParent(p) keeps the world position by default.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        float worldAngle => angle + (parent?.worldAngle ?? 0);

        public Vector3 position
        {
            get
            {
                if (parent == null) return localPosition;
                Vector3 p = parent.position;
                (float x, float y) = Turn(localPosition.x, localPosition.y, parent.worldAngle);
                return new Vector3(p.x + x, p.y + y, p.z + localPosition.z);
            }
            set
            {
                if (parent == null) { localPosition = value; return; }
                Vector3 p = parent.position;
                (float x, float y) = Turn(value.x - p.x, value.y - p.y, -parent.worldAngle);
                localPosition = new Vector3(x, y, value.z - p.z);
            }
        }

        public Quaternion rotation
        {
            get => new Quaternion { z = worldAngle };
            set => angle = value.z - (parent?.worldAngle ?? 0);
        }

        public Vector3 eulerAngles => new Vector3(0, 0, (worldAngle % 360 + 360) % 360);
        public void Rotate(float x, float y, float z) => angle += z;

        static (float, float) Turn(float x, float y, float degrees)
        {
            double r = degrees * Math.PI / 180;
            return ((float)(x * Math.Cos(r) - y * Math.Sin(r)), (float)(x * Math.Sin(r) + y * Math.Cos(r)));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            // MemberwiseClone copies reference fields as they are, so a copied script still points
            // at the original's objects, even its children. Unity's Instantiate redirects such
            // references to the matching copies.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        internal List<IEnumerator> routines = new List<IEnumerator>();

        /// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Try(() => { if (routine.MoveNext()) routines.Add(routine); });

        public static void print(object message) => Debug.Log(message);

        internal void Resume()
        {
            foreach (IEnumerator routine in routines.ToList())
            {
                if (routine.Current is WaitForSeconds wait && (wait.left -= Time.deltaTime) > 0) continue;
                Engine.Try(() => { if (!routine.MoveNext()) routines.Remove(routine); });
            }
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            copy.routines = new List<IEnumerator>();
            return copy;
        }
    }

    /// <summary>The frame loop that the start drives: 60 frames a second of game time.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static int? pendingScene;
        /// <summary>Runs at the start of the next frame, as an ad that the player closes.</summary>
        internal static Action nextFrame;
        static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Empties the scene and the engine's state, as a new start of the program.</summary>
        public static void Reset()
        {
            scene.Clear();
            doomed.Clear();
            touching.Clear();
            pendingScene = null;
            nextFrame = null;
            Time.timeScale = 1;
            Input.touch = Input.back = Application.quit = false;
        }

        /// <summary>One frame; a button's click runs after the scripts' Update, as the UI's own.</summary>
        public static void Frame(Action click = null)
        {
            Time.deltaTime = Time.timeScale / 60;
            Action due = nextFrame;
            nextFrame = null;
            if (due != null) Try(due);
            // Coroutines resume here before Start and Update. Unity resumes those waiting on null
            // or WaitForSeconds after Update.
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) b.Resume();
            Awaken();
            foreach (MonoBehaviour b in Behaviours()) if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            Physics();
            foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "Update");
            if (click != null) Try(click);
            Sweep();
            if (pendingScene is int index)
            {
                pendingScene = null;
                // Objects dropped on a scene change get no OnDestroy, which Unity would call.
                foreach (GameObject o in scene) o.gone = !Root(o).kept;
                scene.RemoveAll(o => o.gone);
                touching.Clear();
                SceneManagement.SceneManager.builder(index);
                Awaken();
                Sweep();
            }
            Input.touch = Input.back = false;
        }

        /// <summary>Runs a script's code; an exception is logged and the game goes on, as in Unity.</summary>
        public static void Try(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException t) e = t.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }

        static List<MonoBehaviour> Behaviours() => scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        static bool Live(MonoBehaviour b) => !b.gameObject.gone && b.gameObject.activeInHierarchy;
        static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

        static void Awaken()
        {
            foreach (MonoBehaviour b in Behaviours()) if (!b.awoken && Live(b)) { b.awoken = true; Call(b, "Awake"); }
        }

        static void Call(MonoBehaviour b, string name, params object[] args)
        {
            if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
                methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Try(() => m.Invoke(b, args));
        }

        static void Sweep()
        {
            foreach (GameObject o in doomed) Remove(o);
            doomed.Clear();
        }

        static void Remove(GameObject o)
        {
            o.gone = true;
            scene.Remove(o);
            foreach (Transform child in o.transform.children) Remove(child.gameObject);
        }

        /// <summary>Moves each body by its velocity; circles that start to touch call OnCollisionEnter2D.</summary>
        static void Physics()
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                Vector3 p = body.transform.position;
                body.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
            }
            CircleCollider2D[] circles = Object.FindObjectsOfType<CircleCollider2D>();
            var now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < circles.Length; i++)
                for (int j = i + 1; j < circles.Length; j++)
                {
                    Vector3 a = circles[i].transform.position, b = circles[j].transform.position;
                    float reach = circles[i].radius + circles[j].radius;
                    // Any two active circle colliders count, with or without a Rigidbody2D, and
                    // box colliders never touch anything. Unity needs a Rigidbody2D for
                    // OnCollisionEnter2D.
                    if ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) >= reach * reach) continue;
                    now.Add((circles[i], circles[j]));
                    if (touching.Contains((circles[i], circles[j]))) continue;
                    Touch(circles[i].gameObject);
                    Touch(circles[j].gameObject);
                }
            touching = now;
        }

        static void Touch(GameObject o)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnCollisionEnter2D", new Collision2D());
        }
    }

    /// <summary>
    /// Velocity stays fixed here: there is no gravity, mass or collision response. A default
    /// dynamic body in Unity falls under gravity.
    /// </summary>
    public class Rigidbody2D : Component { public Vector2 velocity; }
    public class BoxCollider2D : Component { public Vector2 size; }
    public class CircleCollider2D : Component { public float radius = 0.5f; }
    public class Collision2D { }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("[sound] " + clip.name);
    }

    public class WaitForSeconds
    {
        internal float left;
        public WaitForSeconds(float seconds) { left = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame step (1/60 s) times timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>Set by the start for one frame: a touch (mouse button 0) and the back key.</summary>
        public static bool touch, back;
        public static bool GetMouseButtonDown(int button) => button == 0 && touch;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && back;
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>Set by Quit; the start ends its loop.</summary>
        public static bool quit;
        public static void Quit() => quit = true;
        public static void OpenURL(string url) => Debug.Log("[url] " + url);
    }

    public static class Random
    {
        static readonly System.Random numbers = new System.Random();
        public static int Range(int min, int max) => numbers.Next(min, max);
    }

    public static class Debug
    {
        static string last;
        static int repeats;

        /// <summary>Prints the line; a line that comes again at once is only counted.</summary>
        public static void Log(object message)
        {
            string line = message?.ToString() ?? "Null";
            if (line == last) { repeats++; return; }
            Flush();
            last = line;
            Console.WriteLine(line);
        }

        /// <summary>Prints how often the last line came again; the start calls it before the screen.</summary>
        public static void Flush()
        {
            if (repeats > 0) Console.WriteLine($"  (and {repeats} more times)");
            last = null;
            repeats = 0;
        }
    }

    /// <summary>Keeps ints and floats in a file, so that they last between starts.</summary>
    public static class PlayerPrefs
    {
        public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "PlayerPrefs.txt");

        static Dictionary<string, string> Read() => File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        static void Write(string key, string value)
        {
            Dictionary<string, string> all = Read();
            all[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, all.Select(p => p.Key + "\t" + p.Value));
        }

        static string Get(string key, string type) => Read().TryGetValue(key, out string v) && v.StartsWith(type) ? v.Substring(1) : null;

        public static int GetInt(string key, int defaultValue) =>
            Get(key, "i") is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue) =>
            Get(key, "f") is string v ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static void SetInt(string key, int value) => Write(key, "i" + value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Write(key, "f" + value.ToString(CultureInfo.InvariantCulture));
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Builds scene i; the start registers it.</summary>
        public static Action<int> builder;

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    /// <summary>A UI button: the start calls onClick when its name is typed while it shows.</summary>
    public class Button : Component
    {
        public Action onClick;
    }
}
