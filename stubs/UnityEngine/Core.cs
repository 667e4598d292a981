// Stand-in for the Unity engine core: objects, components, transforms, the life cycle
// (Awake / OnEnable / Start / Update / OnDisable / OnDestroy), Invoke and coroutines on game
// time, scenes, Time, PlayerPrefs (kept in a file), JsonUtility, Application, Debug, Screen.
// Frames are run by whoever drives the game (the example or a test) through Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;
        public virtual string name { get => _name; set => _name = value; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj) { if (Alive(obj)) Engine.pendingDestroy.Add(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            var go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keep = true;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var o = (T)Engine.Clone(original, null);
            var tr = (o as GameObject)?.transform ?? (o as Component)?.transform;
            if (tr != null) { tr.position = position; tr.rotation = rotation; }
            return o;
        }
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true, keep, awoken;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = new RectTransform();
            transform.go = this;
            components.Add(transform);
            Engine.objects.Add(this);
            awoken = true;
            foreach (var t in types) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy => !destroyed && activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.ActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this;
            components.Add(c);
            if (activeInHierarchy) Engine.Activate(c);
            return c;
        }
        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public Component GetComponent(Type t) => components.FirstOrDefault(c => !c.destroyed && t.IsInstanceOfType(c));
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(g => g.activeInHierarchy && (g.name == name || name.Contains('/') && Engine.PathOf(g).EndsWith(name.TrimStart('/'))));
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (go != null && go.activeInHierarchy && this is MonoBehaviour mb && mb.awoken) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled => _enabled && go != null && go.activeInHierarchy;
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal float waitUntil;
        internal bool done;
    }
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float s) { seconds = s; } }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<(string method, float due, float repeat)> invokes = new List<(string, float, float)>();

        public void Invoke(string method, float time) => invokes.Add((method, Time.time + time, -1));
        public void InvokeRepeating(string method, float time, float repeat) => invokes.Add((method, Time.time + time, Math.Max(repeat, 1e-4f)));
        public void CancelInvoke() => invokes.Clear();
        public void CancelInvoke(string method) => invokes.RemoveAll(i => i.method == method);
        public bool IsInvoking(string method) => invokes.Any(i => i.method == method);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this };
            co.stack.Push(routine);
            Engine.coroutines.Add(co);
            Engine.Step(co);
            return co;
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public Transform root => _parent == null ? this : _parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            bool wasActive = go.activeInHierarchy;
            Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                localScale = p == null ? scale : new Vector3(Div(scale.x, p.lossyScale.x), Div(scale.y, p.lossyScale.y), Div(scale.z, p.lossyScale.z));
            }
            if (go.activeInHierarchy != wasActive) Engine.ActiveChanged(go, !wasActive);
        }
        static float Div(float a, float b) => b == 0 ? a : a / b;

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.go.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position);
            var s = lossyScale;
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
    }

    /// <summary>Every stand-in GameObject carries a RectTransform, so UI code and 3D code both find theirs.</summary>
    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition { get => new Vector2(localPosition.x, localPosition.y); set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount { get; internal set; }
    }

    public static partial class Debug
    {
        /// <summary>Stand-in only: where the log goes (the console by default).</summary>
        public static Action<string> sink = Console.WriteLine;
        public static void Log(object m) => sink?.Invoke(m?.ToString() ?? "Null");
        public static void LogError(object m) => Log("Error: " + m);
    }

    public static partial class Application
    {
        public static string version = "1.0";
        public static string identifier = "com.carromking.game";
        public static int targetFrameRate = -1;
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier =>
            Environment.GetEnvironmentVariable("CARROM_DEVICE_ID") ?? Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName))).ToLowerInvariant();
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
        public static int sleepTimeout;
    }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    /// <summary>Kept in a JSON file: CARROM_PREFS names it, default ~/.carrom/prefs.json.</summary>
    public static class PlayerPrefs
    {
        public static string path = Environment.GetEnvironmentVariable("CARROM_PREFS") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".carrom", "prefs.json");
        static Dictionary<string, object> values;
        static bool dirty;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(path))
                    foreach (var kv in JsonNode.Parse(File.ReadAllText(path)).AsObject())
                    {
                        var v = kv.Value.AsValue();
                        values[kv.Key] = v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString().Contains('.') || v.ToJsonString().Contains('E') ? (object)v.GetValue<float>() : v.GetValue<int>();
                    }
                return values;
            }
        }
        /// <summary>Stand-in only: use another file (tests), forgetting what is loaded.</summary>
        public static void UseFile(string file) { path = file; values = null; dirty = false; }
        public static IReadOnlyDictionary<string, object> All => Values;

        public static void SetInt(string k, int v) { Values[k] = v; dirty = true; }
        public static void SetFloat(string k, float v) { Values[k] = v; dirty = true; }
        public static void SetString(string k, string v) { Values[k] = v ?? ""; dirty = true; }
        public static int GetInt(string k, int d = 0) => Values.TryGetValue(k, out var v) && v is int i ? i : d;
        public static float GetFloat(string k, float d = 0) => Values.TryGetValue(k, out var v) && v is float f ? f : d;
        public static string GetString(string k, string d = "") => Values.TryGetValue(k, out var v) && v is string s ? s : d;
        public static bool HasKey(string k) => Values.ContainsKey(k);
        static string FloatText(float x)
        {
            if (!float.IsFinite(x)) x = float.IsNaN(x) ? 0 : Math.Sign(x) * float.MaxValue;
            var t = x.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            return t.Contains('.') || t.Contains('E') ? t : t + ".0";
        }
        public static void Save()
        {
            if (!dirty) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var f = File.Create(path))
            using (var w = new Utf8JsonWriter(f, new JsonWriterOptions { Indented = true }))
            {
                w.WriteStartObject();
                foreach (var kv in Values)
                {
                    w.WritePropertyName(kv.Key);
                    if (kv.Value is int i) w.WriteNumberValue(i);
                    else if (kv.Value is float x) w.WriteRawValue(FloatText(x));
                    else w.WriteStringValue((string)kv.Value);
                }
                w.WriteEndObject();
            }
            dirty = false;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions opts = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object o) => JsonSerializer.Serialize(o, o.GetType(), opts);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, opts);
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float a, float b) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public SpaceAttribute(float h = 8) { } }

    /// <summary>Stand-in only: the frame loop that plays Unity's part.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string pendingScene;
        internal static float sceneLoadTime;
        internal static string activeScene = "";
        /// <summary>Seconds of game time a frame lasts (before Time.timeScale).</summary>
        public static float FrameStep = 0.02f;
        /// <summary>Called at the start of each frame (input delivery).</summary>
        public static event Action BeforeFrame;

        public static void RegisterScene(string name, Action builder) => scenes[name] = builder;
        public static bool HasScene(string name) => scenes.ContainsKey(name);
        public static IEnumerable<GameObject> AllObjects => objects.Where(o => !o.destroyed);

        /// <summary>Forget every object, timer and scene (a fresh start, e.g. between tests).</summary>
        public static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); Exceptions.Clear(); pendingDestroy.Clear(); coroutines.Clear(); pendingScene = null; activeScene = "";
            Time.time = Time.unscaledTime = 0; Time.timeScale = 1; Time.frameCount = 0; sceneLoadTime = 0;
            Input.Reset();
            Event.current = new Event();
        }

        /// <summary>Load a scene now: destroy what DontDestroyOnLoad does not keep, run the builder.</summary>
        public static void LoadSceneNow(string name)
        {
            if (!scenes.TryGetValue(name, out var build)) throw new ArgumentException("Scene '" + name + "' is not registered");
            foreach (var g in objects.ToList()) if (!g.destroyed && !g.transform.root.gameObject.keep) DestroyNow(g);
            objects.RemoveAll(g => g.destroyed);
            pendingScene = null;
            activeScene = name;
            sceneLoadTime = Time.time;
            // As Unity loads a scene: every object and field first, then Awake / OnEnable.
            loading = true;
            try { build(); }
            finally { loading = false; }
            var wake = deferred.ToList(); deferred.Clear();
            foreach (var c in wake) if (!c.destroyed && c.gameObject.activeInHierarchy) Activate(c);
        }
        internal static void RequestScene(string name) => pendingScene = name;

        public static void Run(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / FrameStep));
            for (int i = 0; i < n; i++) Frame();
        }

        public static void Frame()
        {
            Time.deltaTime = FrameStep * Time.timeScale;
            Time.unscaledTime += FrameStep;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            BeforeFrame?.Invoke();
            Input.DeliverMouseEvents();

            var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToList();
            foreach (var b in live) if (!b.started && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
            foreach (var b in live) if (b.isActiveAndEnabled) Call(b, "Update");
            foreach (var b in live) if (b.isActiveAndEnabled) { Call(b, "LateUpdate"); Call(b, "OnGUI"); }

            foreach (var b in objects.ToList().Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            {
                if (b.destroyed) continue;
                for (int i = 0; i < b.invokes.Count; i++)
                {
                    var inv = b.invokes[i];
                    if (inv.due > Time.time + 1e-5f) continue;
                    if (inv.repeat < 0) { b.invokes.RemoveAt(i); i--; }
                    else b.invokes[i] = (inv.method, inv.due + inv.repeat, inv.repeat);
                    if (!b.gameObject.activeInHierarchy && inv.repeat >= 0) continue;
                    Call(b, inv.method);
                    if (b.destroyed) break;
                    i = Math.Min(i, b.invokes.Count - 1);
                }
            }
            foreach (var co in coroutines.ToList()) Step(co);
            coroutines.RemoveAll(c => c.done);

            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            objects.RemoveAll(g => g.destroyed);
            Input.EndFrame();
            PlayerPrefs.Save();
            if (pendingScene != null) LoadSceneNow(pendingScene);
        }

        internal static void Step(Coroutine co)
        {
            if (co.done) return;
            if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; return; }
            if (co.waitUntil > Time.time + 1e-5f) return;
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                if (top is CustomYieldInstruction cy) { if (cy.keepWaiting) return; co.stack.Pop(); continue; }
                if (!top.MoveNext()) { co.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: co.waitUntil = Time.time + w.seconds; return;
                    case Coroutine inner: co.stack.Push(Until(() => inner.done)); return;
                    case IEnumerator e: co.stack.Push(e); if (e is CustomYieldInstruction) continue; return;
                    default: return;
                }
            }
            co.done = true;
        }
        static IEnumerator Until(Func<bool> f) { while (!f()) yield return null; }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        /// <summary>What went wrong in a script, logged as Unity logs it (the frame goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static object Call(object target, string method, object[] args = null)
        {
            var key = (target.GetType(), method, args?.Length ?? -1);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = target.GetType(); m == null && t != null && t != typeof(object); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (args?.Length ?? 0));
                methods[key] = m;
            }
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                Exceptions.Add(e.InnerException);
                Debug.Log("Exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
                return null;
            }
        }
        internal static void Send(GameObject g, string method, object[] args)
        {
            foreach (var c in g.components.OfType<MonoBehaviour>().ToList()) if (c.isActiveAndEnabled) Call(c, method, args);
        }
        /// <summary>Deliver a message (OnTriggerEnter, OnCollisionEnter, OnMouseDown ...) to an object's scripts, as Unity does.</summary>
        public static void SendEvent(GameObject g, string method, object arg = null) => Send(g, method, arg == null ? null : new[] { arg });

        static bool loading;
        static readonly List<Component> deferred = new List<Component>();
        internal static void Activate(Component c)
        {
            if (loading) { deferred.Add(c); return; }
            if (c is MonoBehaviour mb)
            {
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
            }
        }
        internal static void ActiveChanged(GameObject g, bool active)
        {
            foreach (var c in g.components.ToList())
                if (c is MonoBehaviour mb)
                {
                    if (active) Activate(mb);
                    else if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                }
            foreach (var ch in g.transform.children.ToList()) if (ch.go.activeSelf) ActiveChanged(ch.go, active);
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                foreach (var ch in g.transform.children.ToList()) DestroyNow(ch.go);
                foreach (var c in g.components.ToList()) DestroyNow(c);
                g.transform.parent?.children.Remove(g.transform);
                g.destroyed = true;
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                }
                c.destroyed = true;
                if (c is Transform) DestroyNow(c.gameObject);
                else c.go.components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static Object Clone(Object original, Transform parent)
        {
            var srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var copy = CloneTree(srcGo, parent ?? srcGo.transform.parent, map);
            // Point references inside the copy at the copy (as Unity's Instantiate does).
            foreach (var pair in map.ToList()) if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            foreach (var pair in map.ToList()) if (pair.Value is MonoBehaviour mb && mb.gameObject.activeInHierarchy) Activate(mb);
            return original is GameObject ? copy : (Object)map[original];
        }
        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(parent == src.transform.parent && src.transform.parent == null ? src.name + "(Clone)" : src.name) { tag = src.tag, layer = src.layer };
            g.activeSelfField = src.activeSelfField;
            map[src] = g; map[src.transform] = g.transform;
            var t = (RectTransform)g.transform; var st = (RectTransform)src.transform;
            t.SetParent(parent, false);
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            t.anchorMin = st.anchorMin; t.anchorMax = st.anchorMax;
            foreach (var c in src.components.Where(c => !(c is Transform)))
            {
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = g; g.components.Add(nc); map[c] = nc;
            }
            foreach (var ch in src.transform.children.ToList()) CloneTree(ch.go, t, map);
            return g;
        }
        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "go" || f.Name == "awoken" || f.Name == "started" || f.Name == "invokes" || f.IsInitOnly) continue;
                    var v = f.GetValue(src);
                    f.SetValue(dst, v != null && map.TryGetValue(v, out var mapped) ? mapped : v);
                }
        }
        internal static string PathOf(GameObject g) => g.transform.parent == null ? g.name : PathOf(g.transform.parent.go) + "/" + g.name;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string _name;
        public string name => _name;
        public static bool operator ==(Scene a, Scene b) => a._name == b._name;
        public static bool operator !=(Scene a, Scene b) => a._name != b._name;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { _name = Engine.activeScene };
        public static Scene GetSceneByName(string name) => name == Engine.activeScene ? GetActiveScene() : default;
        public static void LoadScene(string name) => Engine.RequestScene(name);
    }
}
