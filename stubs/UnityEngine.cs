// Stand-in for the Unity engine (UnityEngine): a plain host for the game's code, not a rebuild.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// No Destroy or == overload exists here, so objects never compare equal to null the way
    /// destroyed Unity objects do.
    /// </summary>
    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object => Find<T>(false).FirstOrDefault();
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => Find<T>(includeInactive).ToArray();
        static IEnumerable<T> Find<T>(bool all) => GameObject.live.Where(g => all || g.activeSelf).SelectMany(g => g.comps.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal List<Component> comps = new List<Component>();
        /// <summary>
        /// Objects made outside a scene build belong to no scene and survive every unload, while
        /// Unity puts them in the active scene.
        /// </summary>
        internal string scene = SceneManager.building ?? "";
        public string name, tag;
        public bool activeSelf { get; private set; } = true;
        public GameObject() : this("GameObject") { }
        /// <summary>
        /// No Transform is added, while every Unity GameObject gets one.
        /// </summary>
        public GameObject(string name) { this.name = name; live.Add(this); }
        public T AddComponent<T>() where T : Component, new() => (T)Add(typeof(T));
        internal Component Add(Type t)
        {
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var x in r.types) if (!comps.Any(x.IsInstanceOfType)) Add(x);
            }
            var c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            comps.Add(c);
            if (activeSelf) (c as MonoBehaviour)?.Wake();
            return c;
        }
        public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Activating only runs a first Awake; Unity would also call OnEnable and OnDisable, which
        /// never run here.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) foreach (var m in comps.OfType<MonoBehaviour>().ToArray()) m.Wake();
        }
        /// <summary>
        /// An unknown tag gives an empty array here, while Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => live.Where(g => g.activeSelf && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoke, started;
        List<IEnumerator> routines = new List<IEnumerator>();
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add(routine);
            return new Coroutine();
        }
        public void StopAllCoroutines() => routines.Clear();
        // One step of each coroutine; one waiting on an unfinished AsyncOperation stays put.
        internal void Step()
        {
            foreach (var r in routines.ToArray())
            {
                if (routines.Contains(r) && !(r.Current is AsyncOperation o && !o.isDone) && !r.MoveNext()) routines.Remove(r);
            }
        }
        internal void Wake()
        {
            if (!awoke) { awoke = true; Run("Awake"); }
        }
        internal void Run(string name)
        {
            var t = GetType();
            if (!methods.TryGetValue((t, name), out var m))
            {
                for (var b = t; m == null && b != null; b = b.BaseType)
                {
                    m = b.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(t, name)] = m;
            }
            // An exception from Awake, Start or Update escapes and ends the tick, while Unity logs
            // it and goes on running the other scripts.
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Coroutine { }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        internal static AsyncOperation Done => new AsyncOperation { progress = 1, isDone = true };
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public static class Debug
    {
        /// <summary>
        /// Always true here, while Unity gives true only in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => true;
        public static void Log(object message) => Console.Out.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 zero => default;
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public float magnitude => (float)Math.Sqrt(Dot(this, this));
        public Vector3 normalized { get { var m = magnitude; return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero; } }
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            var m = d.magnitude;
            return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static bool operator ==(Vector3 a, Vector3 b) { var d = a - b; return Dot(d, d) < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && x == v.x && y == v.y && z == v.z;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Color { public float r, g, b, a; }

    public class Camera : Component
    {
        public Shader shader;
        public string replacementTag;
        public void SetReplacementShader(Shader shader, string replacementTag) { this.shader = shader; this.replacementTag = replacementTag; }
    }

    public class Shader : Object
    {
        public string name;
        /// <summary>
        /// Always returns a new shader, while Unity returns null for a name it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public static class RenderSettings
    {
        public static Rendering.AmbientMode ambientMode { get; set; }
        public static Color ambientEquatorColor { get; set; }
        public static Color ambientSkyColor { get; set; }
        public static Color ambientGroundColor { get; set; }
        public static Color ambientLight { get; set; }
        public static float ambientIntensity { get; set; }
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; }
    }

    public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

    public class RectTransform : Component { public Vector2 anchoredPosition; }

    public static class Resources
    {
        /// <summary>
        /// Finishes at once, while Unity completes this over later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => AsyncOperation.Done;
    }

    public static class RemoteSettings
    {
        /// <summary>
        /// Always returns the default, while Unity returns a fetched value when the key exists.
        /// </summary>
        public static float GetFloat(string key, float defaultValue) => defaultValue;
    }

    // Kept in PlayerPrefs.txt beside the program, one key<TAB>value line each.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> d;
        static string F => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> D => d ??= File.Exists(F) ? File.ReadLines(F).Select(l => l.Split('\t', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
        public static int GetInt(string key, int defaultValue = 0) => D.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static void SetInt(string key, int value) => D[key] = value.ToString();
        public static string GetString(string key, string defaultValue = "") => D.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) => D[key] = value;
        /// <summary>
        /// Only this call writes the file; Unity also saves on quit, which this stub never does.
        /// </summary>
        public static void Save() => File.WriteAllLines(F, D.Select(p => p.Key + "\t" + p.Value));
        public static void DeleteAll() { d = new Dictionary<string, string>(); File.Delete(F); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new Local();
        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
        public static void LoadAchievements(Action<IAchievement[]> callback) => Active.LoadAchievements(callback);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public abstract class PropertyAttribute : Attribute { }

    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }

    public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type[] types;
        public RequireComponent(Type type) { types = new[] { type }; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute { public string menuName { get; set; } }

    // The host's frame loop: scene loads, then Start, Update and one coroutine step.
    public static class EngineLoop
    {
        public static void Tick(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            SceneManager.BuildPending();
            Each(true, m => !m.started, m => { m.started = true; m.Run("Start"); });
            Each(true, m => m.started, m => m.Run("Update"));
            // Coroutines of inactive objects still step, and a yielded nested coroutine waits only
            // one frame; Unity stops coroutines when their object is deactivated and waits for
            // nested ones to finish.
            Each(false, m => true, m => m.Step());
        }
        // Runs a on a snapshot of the picked behaviours that are still live (and active) when reached.
        static void Each(bool active, Func<MonoBehaviour, bool> pick, Action<MonoBehaviour> a)
        {
            Func<GameObject, bool> ok = g => !active || g.activeSelf;
            foreach (var m in GameObject.live.Where(ok).SelectMany(g => g.comps.OfType<MonoBehaviour>()).Where(pick).ToArray())
            {
                if (ok(m.gameObject) && GameObject.live.Contains(m.gameObject)) a(m);
            }
        }
        public static void Reset()
        {
            GameObject.live.Clear();
            SceneManager.scenes.Clear();
            SceneManager.loaded.Clear();
            SceneManager.pending.Clear();
            SceneManager.building = null;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal bool loaded;
        public bool IsValid() => loaded;
    }

    public static class SceneManager
    {
        internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static HashSet<string> loaded = new HashSet<string>();
        internal static List<(string, AsyncOperation)> pending = new List<(string, AsyncOperation)>();
        internal static string building;
        public static void Register(string name, Action createObjects) => scenes[name] = createObjects;
        /// <summary>
        /// The mode is ignored, so a Single load keeps every other scene, unlike Unity.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode)
        {
            if (!scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            var op = new AsyncOperation();
            pending.Add((name, op));
            return op;
        }
        internal static void BuildPending()
        {
            var p = pending.ToArray();
            pending.Clear();
            foreach (var (name, op) in p)
            {
                building = name;
                try { scenes[name](); } finally { building = null; }
                loaded.Add(name);
                op.progress = 1;
                op.isDone = true;
            }
        }
        /// <summary>
        /// Objects are dropped at once with no OnDestroy call, which Unity would make.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string name)
        {
            GameObject.live.RemoveAll(g => g.scene == name);
            loaded.Remove(name);
            return AsyncOperation.Done;
        }
        public static Scene GetSceneByName(string name) => new Scene { loaded = loaded.Contains(name) };
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
        void LoadAchievements(Action<IAchievement[]> callback);
    }

    public interface ILocalUser { bool authenticated { get; } }

    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
    }

    class LocalUser : ILocalUser { public bool authenticated { get; internal set; } }

    class Achievement : IAchievement
    {
        public string id { get; set; }
        public double percentCompleted { get; set; }
        public bool completed => percentCompleted >= 100;
    }

    // The offline platform: records what is reported; its user is not signed in.
    public class Local : ISocialPlatform
    {
        internal LocalUser user = new LocalUser();
        public Dictionary<string, double> progress = new Dictionary<string, double>();
        public Dictionary<string, long> scores = new Dictionary<string, long>();
        public ILocalUser localUser => user;
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { this.progress[achievementID] = progress; callback?.Invoke(true); }
        public void ReportScore(long score, string board, Action<bool> callback) { scores[board] = score; callback?.Invoke(true); }
        public void ShowAchievementsUI() { foreach (var p in progress) Console.Out.WriteLine("[achievements] " + p.Key + ": " + p.Value + "%"); }
        public void ShowLeaderboardUI() { foreach (var s in scores) Console.Out.WriteLine("[leaderboards] " + s.Key + ": " + s.Value); }
        public void LoadAchievements(Action<IAchievement[]> callback) => callback(progress.Select(p => (IAchievement)new Achievement { id = p.Key, percentCompleted = p.Value }).ToArray());
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        /// <summary>
        /// Only prints and returns nothing, while Unity sends the event and returns an
        /// AnalyticsResult.
        /// </summary>
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var s = "[analytics] " + customEventName;
            if (eventData != null) foreach (var p in eventData) s += " " + p.Key + "=" + p.Value;
            Console.Out.WriteLine(s);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
        public class ButtonClickedEvent : Events.UnityEvent { }
    }

    public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;
        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public class PointerEventData { }
}
