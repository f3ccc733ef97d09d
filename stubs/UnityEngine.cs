// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game and its host
// call, doing their work in plain C#. Objects, components and their messages (Awake, Start, Update, OnDestroy),
// Invoke, coroutines, scene loading and the frame loop that the host (example/) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's side of the stand-in: scene builders, the frame loop and a fresh start.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour owner, MethodInfo method, double due)> invokes = new List<(MonoBehaviour, MethodInfo, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static List<Action> later = new List<Action>();
        static readonly List<Object> destroyQueue = new List<Object>();
        internal static string pendingScene;
        internal static bool building;
        internal static int frame;
        internal static double time;
        public static string ActiveScene { get; internal set; } = "";
        public static bool QuitRequested { get; internal set; }
        /// <summary>Exceptions thrown by the game's scripts; Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void AddScene(string name, Action builder) { scenes[name] = builder; }

        /// <summary>Drops every object, timer and reply: a new start of the program.</summary>
        public static void Reset()
        {
            roots.Clear(); invokes.Clear(); routines.Clear(); later.Clear(); destroyQueue.Clear(); Errors.Clear();
            pendingScene = null; ActiveScene = ""; QuitRequested = false; time = 0; frame = 0;
            AudioListener.volume = 1;
            GameSparks.Core.GS.signedIn = null;
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
        }

        /// <summary>Runs on a later frame: how the game server's replies arrive.</summary>
        internal static void Later(Action action) { later.Add(action); }

        /// <summary>One frame of the given length: Start, Update, replies, due Invokes, coroutines, then
        /// end-of-frame destroys and scene loads.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            time += seconds;
            Time.deltaTime = seconds;
            var live = Behaviours().ToList();
            foreach (var b in live.Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy)) { b.started = true; b.Message("Start"); }
            foreach (var b in live.Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy)) b.Message("Update");
            var replies = later; later = new List<Action>();
            foreach (var reply in replies) Guard(reply);
            while (true)
            {
                var due = invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).FirstOrDefault();
                if (due.owner == null) break;
                invokes.Remove(due);
                if (!due.owner.destroyed) Guard(() => due.method.Invoke(due.owner, null));
            }
            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (frame >= r.frame && time + 1e-6 >= r.until) r.Step();
            }
            foreach (var o in destroyQueue.ToList()) Object.DestroyImmediate(o);
            destroyQueue.Clear();
            if (pendingScene != null) LoadNow();
        }

        static void LoadNow()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (var root in roots.ToList().Where(r => !r.keep)) Object.DestroyImmediate(root);
            // An unknown scene name throws out of Frame here, after the old roots are already
            // destroyed, where Unity logs an error and keeps the current scene.
            if (!scenes.TryGetValue(name, out var builder)) throw new ArgumentException("no scene named " + name);
            ActiveScene = name;
            building = true;
            try { builder(); } finally { building = false; }
            foreach (var root in roots.ToList()) root.AwakeTree();
        }

        internal static IEnumerable<MonoBehaviour> Behaviours() =>
            roots.ToList().SelectMany(r => r.Tree()).SelectMany(g => g.components.OfType<MonoBehaviour>());

        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Errors.Add(e);
                Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message);
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add((owner, MonoBehaviour.Find(owner.GetType(), method), time + delay));
        }

        internal static void Destroy(Object o) { destroyQueue.Add(o); }

        internal static void Start(Routine r) { routines.Add(r); r.Step(); }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;

            public void Step()
            {
                bool more = false;
                Guard(() => more = body.MoveNext());
                if (!more) { routines.Remove(this); return; }
                frame = Engine.frame + 1;
                // Only WaitForSeconds delays a step by time; any other yielded value, a Coroutine
                // from StartCoroutine included, resumes on the next frame, whereas Unity waits for
                // a yielded coroutine to finish.
                until = body.Current is WaitForSeconds w ? time + w.seconds : 0;
            }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null or destroyed, as in Unity.</summary>
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static GameObject Instantiate(GameObject original) => Clone(original, null);
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Instantiate(original, position, rotation, null);
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var copy = Clone(original, parent);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>Copies the whole object with its children and components; fields that point inside the
        /// original point at the copies.</summary>
        static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object target && map.TryGetValue(target, out var mapped)) field.SetValue(component, mapped);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (!Engine.building) copy.AwakeTree();
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            // Only the position is carried over, so a copy made by Instantiate(original) always
            // starts at the identity rotation, unlike Unity, which copies the rotation as well.
            copy.transform.position = original.transform.position;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private ones included, and leaves lists and
                // arrays shared with the source object, where Unity gives the copy its own copies
                // of serialized fields only; lists of Objects are not remapped by Clone either.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.Cloned();
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform) CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        public static void Destroy(Object o) { Engine.Destroy(o); }

        public static void DestroyImmediate(Object o)
        {
            // A component destroyed on its own gets no OnDestroy message here, whereas Unity sends
            // OnDestroy to a MonoBehaviour that is destroyed by itself.
            if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); return; }
            var g = (GameObject)o;
            g.transform.SetParent(null, false);
            Engine.roots.Remove(g);
            foreach (var part in g.Tree().ToList())
            {
                foreach (var b in part.components.OfType<MonoBehaviour>().Where(b => b.awake)) b.Message("OnDestroy");
                part.destroyed = true; part.components.ForEach(k => k.destroyed = true);
            }
        }

        public static void DontDestroyOnLoad(Object o) { (o as GameObject ?? ((Component)o).gameObject).keep = true; }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.roots.ToList().SelectMany(r => r.Tree()).Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal bool keep;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        /// <summary>A prefab: an object kept outside the scene, only for Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            Engine.roots.Remove(prefab);
            return prefab;
        }

        public bool activeSelf => active;
        public bool activeInHierarchy
        {
            get
            {
                var t = transform;
                for (; t.parent != null; t = t.parent) if (!t.gameObject.active) return false;
                return t.gameObject.active && Engine.roots.Contains(t.gameObject);
            }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value && !Engine.building) AwakeTree();
        }

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree()));

        internal void AwakeTree()
        {
            foreach (var g in Tree().Where(g => g.activeInHierarchy).ToList())
                foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList()) { b.awake = true; b.Message("Awake"); }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => Tree().Where(g => g == this || g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (!Engine.building && c is MonoBehaviour && activeInHierarchy) AwakeTree();
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        static IEnumerable<GameObject> Active() => Engine.roots.ToList().SelectMany(r => r.Tree()).Where(g => g.activeInHierarchy);
        /// <summary>
        /// The name is compared whole, so a name with slashes is not read as a path through the
        /// hierarchy as Unity reads it.
        /// </summary>
        public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Active().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Active().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        GameObject owner;
        public GameObject gameObject { get => owner; internal set { owner = value; name = value.name; } }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        internal override void Cloned() { awake = started = false; }

        internal static MethodInfo Find(Type type, string method) =>
            type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);

        /// <summary>Calls a message such as Start by name, public or not, when the script has it.</summary>
        internal void Message(string method)
        {
            var m = Find(GetType(), method);
            if (m != null) Engine.Guard(() => m.Invoke(this, null));
        }

        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Start(new Engine.Routine { owner = this, body = routine });
            return new Coroutine();
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Find(GetType(), methodName).Invoke(this, null));
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform up_;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>The object's up; rotations are not simulated, so it is the world's up.</summary>
        public Vector3 up => new Vector3(0, 1, 0);

        public Transform parent { get => up_; set => SetParent(value, true); }

        /// <summary>
        /// worldPositionStays is ignored and position is never adjusted, so an object keeps its
        /// stored position under any parent, where Unity with false keeps the local position
        /// instead.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (up_ != null) up_.children.Remove(this); else Engine.roots.Remove(gameObject);
            up_ = parent;
            if (parent != null) parent.children.Add(this); else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
        }

        public void SetAsLastSibling()
        {
            var list = up_ != null ? up_.children : null;
            if (list != null) { list.Remove(this); list.Add(this); }
            else if (Engine.roots.Remove(gameObject)) Engine.roots.Add(gameObject);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color green => new Color(0, 1, 0);
        public static Color red => new Color(1, 0, 0);
    }

    public static class Mathf
    {
        /// <summary>Halves round to even, as in Unity.</summary>
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }

    /// <summary>No animation is played: the clip last asked for is remembered.</summary>
    public class Animation : Behaviour
    {
        public string played;
        /// <summary>
        /// Play always returns true and records any name, where Unity returns false when the
        /// Animation has no clip of that name.
        /// </summary>
        public bool Play(string animation) { played = animation; return true; }
    }

    /// <summary>Plays no sound.</summary>
    public class AudioSource : Behaviour
    {
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>Keeps its velocity; there is no physics.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public static class Application
    {
        static string path;
        /// <summary>The save folder: WORDGAME_DATA where set, else a folder under the user's local data.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (path == null)
                {
                    path = Environment.GetEnvironmentVariable("WORDGAME_DATA");
                    if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wordgame");
                    Directory.CreateDirectory(path);
                }
                return path;
            }
            // Unity's persistentDataPath can only be read; this setter lets the host point the
            // save folder elsewhere and creates that folder.
            set { path = value; Directory.CreateDirectory(value); }
        }

        /// <summary>
        /// Nothing stops here: Quit only raises QuitRequested for the host to act on, where Unity
        /// shuts the player down.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public class TextAsset : Object
    {
        public string text;
        public override string ToString() => text;
    }

    public static class Resources
    {
        /// <summary>The file of that name, whatever its extension, in the Resources folder beside the program.</summary>
        public static Object Load(string name)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*").FirstOrDefault() : null;
            // Every file found becomes a TextAsset read as text, whatever its kind, whereas Unity
            // returns an asset of the file's own type, such as a texture.
            return file == null ? null : new TextAsset { name = name, text = File.ReadAllText(file) };
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Newtonsoft also writes properties, dictionaries and top-level arrays, which Unity's
        /// JsonUtility does not handle, since it keeps to serializable fields.
        /// </summary>
        public static string ToJson(object obj) => Newtonsoft.Json.JsonConvert.SerializeObject(obj);
        public static T FromJson<T>(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        /// <summary>Every root object, those kept by DontDestroyOnLoad included.</summary>
        public GameObject[] GetRootGameObjects() => Engine.roots.ToArray();
    }

    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}

namespace TMPro
{
    /// <summary>Three scripts import TMPro and use none of its types.</summary>
    internal static class Namespace { }
}
