// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events,
// UnityEngine.SceneManagement). Only the members the game calls. It keeps the engine's lifecycle
// (Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy), coroutines on frame
// time, SendMessage, Instantiate and scenes; it does no rendering, no physics simulation and has
// no sound device. The host (the example and the tests) builds scenes and steps frames through
// the Host class at the end of this file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool isNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !isNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = isNull(a), bn = isNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        /// <summary>
        /// Gives just the name, while Unity's Object.ToString adds the type name in parentheses
        /// after it.
        /// </summary>
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object { return Host.clone(original, null, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Host.clone(original, null, position, rotation); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Host.clone(original, parent, null, null); }
        public static void Destroy(Object obj) { if (!isNull(obj)) Host.pendingDestroy.Add(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject g = obj as GameObject ?? (obj as Component)?.gameObject;
            if (g != null) g.transform.root.gameObject.keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true, keep, asset;
        public Transform transform { get; internal set; }
        public string tag { get; set; } = "Untagged";
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return activeFlag; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeFlag && !asset && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            Host.changeHierarchy(this, () => activeFlag = value);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is Transform t)
            {
                t.localPosition = transform.localPosition; t.localRotation = transform.localRotation; t.localScale = transform.localScale;
                t.parentT = transform.parentT; t.children.AddRange(transform.children);
                foreach (var ch in t.children) ch.parentT = t;
                if (t.parentT != null) t.parentT.children[t.parentT.children.IndexOf(transform)] = t;
                components.Remove(transform);
                transform = t;
            }
            c.go = this;
            components.Add(c);
            Host.components.Add(c);
            if (activeInHierarchy) Host.enable(c);
            return c;
        }

        public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }
        public bool CompareTag(string t) { return tag == t; }

        public static GameObject Find(string name)
        {
            // Matches the exact name only; Unity also accepts a path with slashes to look down the
            // hierarchy, which this search would take as a literal name and not find.
            return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any tag string is accepted and one with no match gives null, unlike Unity, which
            // throws when the tag is not defined in the project.
            return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            // A method that no component declares is skipped silently, whereas Unity's
            // SendMessage, with its default option, logs an error that the message had no
            // receiver.
            foreach (var m in components.OfType<MonoBehaviour>().ToList())
                if (!m.destroyed) Host.call(m, methodName, value, true);
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        [NonSerialized] internal bool awoken;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string t) { return go.tag == t; }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (go == null || !go.activeInHierarchy || !awoken) return;
                Host.call(this, value ? "OnEnable" : "OnDisable", null, false);
            }
        }
        public bool isActiveAndEnabled { get { return enabledFlag && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.startCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            var m = Host.findMethod(GetType(), methodName);
            if (!gameObject.activeInHierarchy) return Host.startCoroutine(this, null, methodName);
            return Host.startCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }
        public void StopCoroutine(string methodName)
        {
            foreach (var c in Host.coroutines.Where(c => c.owner == this && c.methodName == methodName)) c.done = true;
        }
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 position
        {
            // World position just adds the local positions up the parent chain and leaves out the
            // parents' rotation and scale, which Unity applies; the setter inverts the same sum.
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }
        // Parents' rotations are not composed.
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            Host.changeHierarchy(gameObject, () =>
            {
                parentT?.children.Remove(this);
                parentT = p;
                p?.children.Add(this);
            });
            if (worldPositionStays) position = world;
        }
        public void SetSiblingIndex(int index)
        {
            if (parentT == null) return;
            parentT.children.Remove(this);
            parentT.children.Insert(Math.Min(Math.Max(index, 0), parentT.children.Count), this);
        }
    }

    public class RectTransform : Transform { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
        public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        static Quaternion axis(float deg, float ax, float ay, float az)
        {
            double h = deg * Math.PI / 360.0;
            float s = (float)Math.Sin(h);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
        }
        // The engine's order: z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) { return axis(y, 0, 1, 0) * axis(x, 1, 0, 0) * axis(z, 0, 0, 1); }
        public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
        public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
        public static bool operator ==(Quaternion a, Quaternion b) { return Math.Abs(Dot(a, b)) > 0.99999f; }
        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
        public override bool Equals(object o) { return o is Quaternion q && this == q; }
        public override int GetHashCode() { return w.GetHashCode(); }
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            if (Dot(a, b) < 0) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
            var r = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
            float n = (float)Math.Sqrt(Dot(r, r));
            return n < 1e-6f ? identity : new Quaternion(r.x / n, r.y / n, r.z / n, r.w / n);
        }
        public override string ToString() { return "(" + x.ToString("F5") + ", " + y.ToString("F5") + ", " + z.ToString("F5") + ", " + w.ToString("F5") + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static bool operator ==(Color x, Color y) { return Math.Abs(x.r - y.r) + Math.Abs(x.g - y.g) + Math.Abs(x.b - y.b) + Math.Abs(x.a - y.a) < 1e-5f; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && this == c; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode(); }
        public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Mathf
    {
        public static float Clamp01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        public static int RandomRange(int min, int max) { return Range(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Logs.Add(message?.ToString()); }
        public static void LogError(object message) { Host.Errors.Add(message?.ToString()); }
    }

    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Host.keys.Contains(key); }
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    public static class SystemInfo
    {
        public static string deviceModel { get; internal set; }
        public static string deviceUniqueIdentifier { get; internal set; }
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage { get; internal set; }
        public static string persistentDataPath { get; internal set; }
        public static void Quit() { Host.QuitRequested = true; }
        public static void OpenURL(string url) { Host.OpenedUrls.Add(url); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values;
        static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static Dictionary<string, int> all()
        {
            if (values != null) return values;
            values = new Dictionary<string, int>();
            if (File.Exists(file))
                foreach (var line in File.ReadAllLines(file))
                {
                    int i = line.LastIndexOf('=');
                    values[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
                }
            return values;
        }
        public static int GetInt(string key, int defaultValue = 0) { return all().TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value)
        {
            all()[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            // Every SetInt rewrites the whole file at once, whereas Unity keeps changes in memory
            // until PlayerPrefs.Save is called or the application quits.
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Host.Resources.TryGetValue(path, out var o) ? o : null; }
        public static Object Load(string path, Type type) { var o = Load(path); return type.IsInstanceOfType(o) ? o : null; }
    }

    public class Material : Object { public Material(string name) { this.name = name; } }
    public class Sprite : Object { public Sprite(string name) { this.name = name; } }
    public class Font : Object { public Font(string name) { this.name = name; } }
    public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }

    public class Collider : Component { }
    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
                // The change goes into velocity at once and is scaled by the frame's deltaTime,
                // while Unity gathers Force and Acceleration for the next physics step and scales
                // them by the fixed time step.
                case ForceMode.Force: velocity += force * (Time.deltaTime / mass); break;
                case ForceMode.Acceleration: velocity += force * Time.deltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                default: velocity += force; break;
            }
        }
        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.rotation * force, mode); }
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
        public Color backgroundColor;
    }

    public class Canvas : Behaviour { }

    public class Animator : Behaviour
    {
        public List<string> Triggers = new List<string>();
        public List<string> PlayedStates = new List<string>();
        [NonSerialized] public Dictionary<int, float> LayerWeights = new Dictionary<int, float>();
        public void SetTrigger(string name) { Triggers.Add(name); }
        public void SetLayerWeight(int layer, float weight) { LayerWeights[layer] = weight; }
        public float GetLayerWeight(int layer) { return LayerWeights.TryGetValue(layer, out float w) ? w : 0; }
        public void Play(string stateName) { PlayedStates.Add(stateName); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal bool done;
        internal object waiting;
        internal float waitLeft;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal int sceneIndex;
        internal bool activating;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    /// <summary>Real HTTP GET (HttpClient, so HttpClient.DefaultProxy applies) and file:// reads.</summary>
    public class WWW
    {
        readonly Task<string> task;
        string failure;
        public WWW(string url)
        {
            task = Task.Run(async () =>
            {
                try
                {
                    var uri = new Uri(url);
                    if (uri.IsFile) return File.ReadAllText(uri.LocalPath);
                    // Each request gives up after ten seconds, a limit that Unity's WWW does not
                    // impose.
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                    {
                        var response = await client.GetAsync(uri);
                        string body = await response.Content.ReadAsStringAsync();
                        if (!response.IsSuccessStatusCode) failure = ((int)response.StatusCode).ToString() + " " + response.ReasonPhrase;
                        return body;
                    }
                }
                catch (Exception e) { failure = e.Message; return null; }
            });
        }
        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return isDone ? failure : null; } }
        public string text { get { return isDone ? task.Result : null; } }
    }

    public interface ILocalUser { bool authenticated { get; } }

    public static class Social
    {
        class LocalUser : ILocalUser { public bool authenticated { get { return false; } } }
        public static ILocalUser localUser { get; } = new LocalUser();
        public static void ShowLeaderboardUI() { Host.LeaderboardShown++; }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Host.ReportedProgress[achievementID] = progress;
            callback?.Invoke(false);
        }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) { return Host.click.HasValue && position.Contains(Host.click.Value); }
    }

    public class AndroidJavaObject
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public void CallStatic(string methodName, params object[] args) { Host.AndroidCalls.Add(className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
        public T GetStatic<T>(string fieldName)
        {
            Host.AndroidCalls.Add(className + "." + fieldName);
            // Only records the read: any type other than AndroidJavaObject gives default(T), such
            // as 0 or null, where Unity would return the Java static field's value.
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T);
        }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }

    /// <summary>The host's side of the engine: the example and the tests build scenes and step frames with it.</summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static Vector2? click;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static readonly Dictionary<string, Object> Resources = new Dictionary<string, Object>();
        public static readonly List<string> Logs = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<string> AndroidCalls = new List<string>();
        public static readonly Dictionary<string, double> ReportedProgress = new Dictionary<string, double>();
        public static int LeaderboardShown;
        public static bool QuitRequested;
        public static string ActiveScene;

        /// <summary>Destroys everything and starts again with an empty scene.</summary>
        public static void Reset(string persistentDataPath, SystemLanguage language = SystemLanguage.English)
        {
            pendingDestroy.AddRange(objects);
            processDestroys();
            objects.Clear(); components.Clear(); coroutines.Clear(); operations.Clear(); pendingDestroy.Clear();
            keys.Clear(); click = null; Resources.Clear(); Logs.Clear(); Errors.Clear(); Exceptions.Clear();
            OpenedUrls.Clear(); AndroidCalls.Clear(); ReportedProgress.Clear(); LeaderboardShown = 0;
            QuitRequested = false; ActiveScene = null;
            Time.deltaTime = 0; Time.time = 0;
            Application.persistentDataPath = persistentDataPath;
            Application.systemLanguage = language;
            SystemInfo.deviceModel = "SM-G930"; SystemInfo.deviceUniqueIdentifier = "device-0";
            PlayerPrefs.values = null;
            Random.rng = new System.Random(1);
            DG.Tweening.TweenEngine.tweens.Clear();
            AudioController.reset();
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls.Clear();
            Advertisements.Advertisement.Shown.Clear();
            RankServer.reset();
        }

        public static void SetLanguage(SystemLanguage language) { Application.systemLanguage = language; }
        public static void SetDevice(string model, string id) { SystemInfo.deviceModel = model; SystemInfo.deviceUniqueIdentifier = id; }
        public static void Press(KeyCode key) { keys.Add(key); }
        public static void Release(KeyCode key) { keys.Remove(key); }
        /// <summary>A click at a screen point, read by GUI.Button during the next frame.</summary>
        public static void Click(float x, float y) { click = new Vector2(x, y); }

        /// <summary>Makes an object an asset (a prefab or a Resources entry): it is never in the scene.</summary>
        public static GameObject Prefab(GameObject g) { g.asset = true; return g; }

        /// <summary>Sends a physics message as the physics engine would.</summary>
        public static void Trigger(GameObject target, string message, GameObject other) { target.SendMessage(message, other.GetComponent<Collider>()); }
        public static void Collide(GameObject target, string message, GameObject other) { target.SendMessage(message, new Collision(other)); }

        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var m in behaviours()) if (!m.started && m.awoken && m.isActiveAndEnabled && !m.destroyed) { m.started = true; call(m, "Start", null, false); }
            foreach (var m in behaviours()) if (m.started && m.isActiveAndEnabled && !m.destroyed) call(m, "Update", null, false);
            foreach (var c in coroutines.ToList()) stepCoroutine(c, deltaTime);
            coroutines.RemoveAll(c => c.done);
            foreach (var op in operations.ToList()) stepOperation(op);
            DG.Tweening.TweenEngine.step(deltaTime);
            foreach (var m in behaviours()) if (m.started && m.isActiveAndEnabled && !m.destroyed) call(m, "LateUpdate", null, false);
            foreach (var m in behaviours()) if (m.started && m.isActiveAndEnabled && !m.destroyed) call(m, "OnGUI", null, false);
            click = null;
            processDestroys();
        }

        public static void Run(float seconds, float deltaTime = 1f / 60f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Step(deltaTime);
        }

        static List<MonoBehaviour> behaviours() { return components.OfType<MonoBehaviour>().ToList(); }

        internal static MethodInfo findMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            MethodInfo m = null;
            for (var t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[(type, name)] = m;
            return m;
        }

        internal static void call(Component c, string name, object arg, bool withArg)
        {
            var m = findMethod(c.GetType(), name);
            if (m == null) return;
            try { m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e)
            {
                Exceptions.Add(e.InnerException);
                Debug.LogError(e.InnerException.ToString());
            }
        }

        internal static void enable(Component c)
        {
            if (!c.awoken) { c.awoken = true; call(c, "Awake", null, false); }
            if (c is Behaviour b && b.enabledFlag && !c.destroyed && c.gameObject.activeInHierarchy) call(c, "OnEnable", null, false);
        }

        static void disable(Component c)
        {
            if (c is Behaviour b && b.enabledFlag && c.awoken) call(c, "OnDisable", null, false);
            foreach (var co in coroutines.Where(x => x.owner == c)) co.done = true;
        }

        static IEnumerable<GameObject> tree(GameObject g)
        {
            yield return g;
            foreach (var ch in g.transform.children.ToList())
                foreach (var x in tree(ch.gameObject)) yield return x;
        }

        /// <summary>Runs a change and then OnEnable / OnDisable where active-in-hierarchy changed.</summary>
        internal static void changeHierarchy(GameObject root, Action change)
        {
            var before = tree(root).Select(g => (g, g.activeInHierarchy)).ToList();
            change();
            foreach (var (g, was) in before)
            {
                if (g.destroyed || g.activeInHierarchy == was) continue;
                foreach (var c in g.components.ToList())
                {
                    if (c.destroyed) continue;
                    if (was) disable(c); else enable(c);
                }
            }
        }

        internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            resume(c);
            return c;
        }

        static void resume(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Exceptions.Add(e); Debug.LogError(e.ToString()); more = false; }
            if (!more) { c.done = true; return; }
            c.waiting = c.routine.Current;
            if (c.waiting is WaitForSeconds w) c.waitLeft = w.seconds;
        }

        static void stepCoroutine(Coroutine c, float dt)
        {
            if (c.done) return;
            if (c.owner.destroyed) { c.done = true; return; }
            switch (c.waiting)
            {
                case WaitForSeconds _:
                    c.waitLeft -= dt;
                    if (c.waitLeft > 1e-4f) return;
                    break;
                case Coroutine inner: if (!inner.done) return; break;
                case WWW www: if (!www.isDone) return; break;
                case AsyncOperation op: if (!op.isDone) return; break;
            }
            resume(c);
        }

        internal static AsyncOperation loadAsync(int index)
        {
            var op = new AsyncOperation { sceneIndex = index };
            operations.Add(op);
            return op;
        }

        static void stepOperation(AsyncOperation op)
        {
            if (op.progress < 0.9f) { op.progress = Math.Min(op.progress + 0.3f, 0.9f); return; }
            if (!op.allowSceneActivation) return;
            // Activation takes one more frame once it is allowed.
            if (!op.activating) { op.activating = true; return; }
            operations.Remove(op);
            SceneManagement.SceneManager.LoadScene(op.sceneIndex);
            op.progress = 1f;
            op.isDone = true;
        }

        internal static void loadScene(string scene)
        {
            foreach (var g in objects.ToList())
                if (g.transform.parentT == null && !g.keep && !g.asset) pendingDestroy.Add(g);
            processDestroys();
            ActiveScene = scene;
        }

        static void processDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var list = pendingDestroy.ToList();
                pendingDestroy.Clear();
                foreach (var o in list)
                {
                    if (o.destroyed) continue;
                    if (o is GameObject g)
                    {
                        var all = tree(g).ToList();
                        foreach (var x in all) foreach (var c in x.components.ToList()) if (x.activeInHierarchy) disable(c);
                        foreach (var x in all) foreach (var c in x.components.ToList()) if (c.awoken) call(c, "OnDestroy", null, false);
                        g.transform.parentT?.children.Remove(g.transform);
                        foreach (var x in all)
                        {
                            foreach (var c in x.components) { c.destroyed = true; components.Remove(c); }
                            x.destroyed = true;
                            objects.Remove(x);
                        }
                    }
                    else if (o is Component c)
                    {
                        if (c.gameObject.activeInHierarchy) disable(c);
                        if (c.awoken) call(c, "OnDestroy", null, false);
                        c.destroyed = true;
                        c.gameObject.components.Remove(c);
                        components.Remove(c);
                    }
                }
            }
        }

        // ---- Instantiate: copies a tree; serialized fields are copied and references into the
        // copied tree point at the copies.
        internal static T clone<T>(T original, Transform parent, Vector3? position, Quaternion? rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = copyTree(source, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) copyFields(from, pair.Value, from.GetType(), map, from.GetType().Assembly == typeof(Host).Assembly);
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            changeHierarchy(copy, () => copy.asset = false);
            return original is GameObject ? (T)(object)copy : (T)map[original];
        }

        static GameObject copyTree(GameObject source, Dictionary<object, object> map)
        {
            // Every new object starts as an asset, so nothing runs until the copy is complete.
            var g = new GameObject(source.name) { tag = source.tag, activeFlag = source.activeFlag, asset = true };
            map[source] = g;
            foreach (var c in source.components)
            {
                if (c.destroyed) continue;
                Component n;
                if (c is Transform t)
                {
                    if (t.GetType() != g.transform.GetType()) g.AddComponent(t.GetType());
                    n = g.transform;
                }
                else n = g.AddComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)n).enabledFlag = b.enabledFlag;
                map[c] = n;
            }
            foreach (var ch in source.transform.children)
            {
                var cc = copyTree(ch.gameObject, map);
                cc.transform.parentT = g.transform;
                g.transform.children.Add(cc.transform);
                cc.asset = false;
            }
            return g;
        }

        static readonly HashSet<Type> plumbing = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(object) };

        static void copyFields(object from, object to, Type type, Dictionary<object, object> map, bool all)
        {
            for (var t = type; t != null && !plumbing.Contains(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    // For component types in the same assembly as this engine, private fields
                    // without SerializeField are copied too, which Unity's serializer would leave
                    // at the new instance's defaults.
                    if (!all && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (copyValue(f.GetValue(from), f.FieldType, map, out object v)) f.SetValue(to, v);
                }
        }

        static bool copyValue(object value, Type type, Dictionary<object, object> map, out object result)
        {
            result = value;
            if (value == null || type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType) return true;
            if (value is Object o) { if (map.TryGetValue(o, out var m)) result = m; return true; }
            if (type.IsArray)
            {
                var src = (Array)value;
                var arr = Array.CreateInstance(type.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) if (copyValue(src.GetValue(i), type.GetElementType(), map, out var e)) arr.SetValue(e, i);
                result = arr;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                var et = type.GetGenericArguments()[0];
                foreach (var e in (IList)value) { copyValue(e, et, map, out var ce); list.Add(ce); }
                result = list;
                return true;
            }
            if (type.IsClass && type.GetCustomAttribute<SerializableAttribute>() != null && !typeof(Delegate).IsAssignableFrom(type))
            {
                var n = Activator.CreateInstance(value.GetType(), true);
                copyFields(value, n, value.GetType(), map, false);
                result = n;
                return true;
            }
            return false;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var l in listeners.ToList()) l(); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic { public string text = ""; public Font font; }
    /// <summary>
    /// fillAmount is a plain field with no clamping, while Unity's Image clamps it to the range 0
    /// to 1.
    /// </summary>
    public class Image : Graphic { public Sprite sprite; public float fillAmount = 1; }
    public class Selectable : Behaviour { public bool interactable = true; }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        /// <summary>
        /// The event has no persistent inspector listeners as Unity's has: only listeners added
        /// through AddListener exist, and a cloned Button starts with a fresh, empty event.
        /// </summary>
        [NonSerialized] public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Scenes are not written: the old scene's objects go, and the host builds the new one.</summary>
        public static void LoadScene(string sceneName) { Host.loadScene(sceneName); }
        /// <summary>
        /// The old scene is torn down at once inside this call, destroying every root object not
        /// kept by DontDestroyOnLoad, whereas Unity finishes the load in the next frame; the index
        /// becomes the scene name as a string.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { Host.loadScene(sceneBuildIndex.ToString()); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return Host.loadAsync(sceneBuildIndex); }
    }
}
