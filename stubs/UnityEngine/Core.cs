// Stand-in for the Unity engine core (objects, components, messages, coroutines, time, logging,
// resources), written from this project's calls. Unity itself is not rebuilt: this is the plain
// part that lets the project's code run in a console host, which drives it through Engine.
namespace UnityEngine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static T Instantiate<T>(T original) where T : Object
        {
            var component = original as Component;
            // Anything that is neither a GameObject nor a Component, such as a TextAsset, throws
            // an InvalidCastException here, while Unity copies the object.
            var go = component != null ? component.gameObject : (GameObject)(Object)original;
            var copy = Engine.Clone(go);
            if (component == null) return (T)(Object)copy;
            return (T)(Object)copy.GetComponent(component.GetType());
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // A child object is detached from its parent and kept, where Unity keeps only root
            // objects and warns for the rest.
            var go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.SetParent(null);
            go.MoveToScene(Engine.DontDestroyScene);
        }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            // The object goes at once, with its OnDisable and OnDestroy run now, where Unity waits
            // until the end of the current frame; a Transform is also removed like any other
            // component, where Unity refuses to destroy it.
            var go = obj as GameObject;
            if (go != null) go.DestroyObject();
            else ((Component)obj).DestroyComponent();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.LiveObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<T>().ToArray();
        }

        /// <summary>A destroyed object compares equal to null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal SceneRecord sceneRecord;
        bool _activeSelf = true;
        readonly Transform _transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            _transform = new Transform();
            _transform.gameObject = this;
            components.Add(_transform);
            sceneRecord = Engine.TargetScene;
            sceneRecord.roots.Add(this);
        }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is taken as a tag, where Unity throws for a tag that is not defined.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return _activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !_activeSelf) return false;
                var parent = _transform.parent;
                return parent == null ? sceneRecord != Engine.PrefabScene : parent.gameObject.activeInHierarchy;
            }
        }

        public SceneManagement.Scene scene { get { return new SceneManagement.Scene(root.sceneRecord); } }

        internal GameObject root
        {
            get { var t = _transform; while (t.parent != null) t = t.parent; return t.gameObject; }
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            var behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                Engine.behaviours.Add(behaviour);
                if (activeInHierarchy && !Engine.Building) behaviour.Wake();
            }
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Hierarchy().Where(g => includeInactive || g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<T>().ToArray();
        }

        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return this;
            foreach (var child in _transform.children.ToList())
                foreach (var g in child.gameObject.Hierarchy()) yield return g;
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            var wasActive = activeInHierarchy;
            _activeSelf = value;
            if (wasActive == activeInHierarchy || Engine.Building) return;
            foreach (var g in Hierarchy().ToList())
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                    if (value) { if (g.activeInHierarchy) b.Wake(); }
                    else b.Sleep();
        }

        /// <summary>Active objects only; "/Name" looks at root objects, "a/b" follows a path.</summary>
        public static GameObject Find(string name)
        {
            var rootOnly = name.StartsWith("/");
            var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            var candidates = rootOnly ? Engine.LoadedScenes().SelectMany(s => s.roots.ToList())
                                      : Engine.LiveObjects();
            foreach (var go in candidates)
            {
                if (go.name != parts[0]) continue;
                var found = parts.Length == 1 ? go : go.transform.Find(parts[1])?.gameObject;
                if (found != null && found.activeInHierarchy) return found;
            }
            return null;
        }

        internal void MoveToScene(SceneRecord record)
        {
            sceneRecord.roots.Remove(this);
            sceneRecord = record;
            record.roots.Add(this);
        }

        internal void DestroyObject()
        {
            if (destroyed) return;
            foreach (var g in Hierarchy().ToList())
                foreach (var c in g.components.ToList()) c.DestroyComponent();
            foreach (var g in Hierarchy().ToList()) g.destroyed = true;
            if (_transform.parent != null) _transform.parent.children.Remove(_transform);
            else sceneRecord.roots.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        internal virtual void DestroyComponent()
        {
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            else gameObject.sceneRecord.roots.Remove(gameObject);
            parent = newParent;
            if (newParent != null) newParent.children.Add(this);
            else gameObject.sceneRecord.roots.Add(gameObject);
            if (newParent != null)
                foreach (var g in gameObject.Hierarchy()) g.sceneRecord = newParent.gameObject.root.sceneRecord;
        }

        /// <summary>Follows a "/"-separated path of child names; inactive children are found too.</summary>
        public Transform Find(string path)
        {
            var current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == part);
                if (current == null) return null;
            }
            return current;
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                var behaviour = this as MonoBehaviour;
                if (behaviour == null || !gameObject.activeInHierarchy || Engine.Building) return;
                if (value) behaviour.Wake(); else behaviour.Sleep();
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, enabledCalled, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }

        /// <summary>Calls a message declared on the most derived type that has it.</summary>
        internal object CallMessage(string message)
        {
            MethodInfo method;
            var key = (GetType(), message);
            if (!messages.TryGetValue(key, out method))
            {
                for (var t = GetType(); t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                        | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            try { return method?.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal void Wake()
        {
            if (!awoken) { awoken = true; CallMessage("Awake"); }
            if (enabled && !enabledCalled && !destroyed && gameObject.activeInHierarchy)
            {
                enabledCalled = true;
                CallMessage("OnEnable");
            }
        }

        internal void Sleep()
        {
            if (!enabledCalled) return;
            enabledCalled = false;
            CallMessage("OnDisable");
        }

        internal override void DestroyComponent()
        {
            Sleep();
            if (awoken) CallMessage("OnDestroy");
            Engine.behaviours.Remove(this);
            base.DestroyComponent();
        }

        internal bool Running { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A running routine: a stack of enumerators stepped once a frame.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        Func<bool> waiting;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal void Step()
        {
            if (done) return;
            // Coroutines end when the behaviour is disabled as well as when its object goes
            // inactive or is destroyed; Unity keeps them running on a disabled behaviour.
            if (!owner.Running && owner.awoken) { done = true; return; }
            if (waiting != null) { if (!waiting()) return; waiting = null; }
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                bool moved;
                // As the engine does, an exception is logged and ends this coroutine only.
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!moved) { stack.Pop(); continue; }
                var yielded = top.Current;
                var nested = yielded as IEnumerator;
                if (nested != null) { stack.Push(nested); continue; }
                var seconds = yielded as WaitForSeconds;
                var realtime = yielded as WaitForSecondsRealtime;
                var other = yielded as Coroutine;
                if (seconds != null) { var until = Time.time + seconds.seconds; waiting = () => Time.time >= until - 1e-4f; }
                else if (realtime != null) { var until = Time.unscaledTime + realtime.seconds; waiting = () => Time.unscaledTime >= until - 1e-4f; }
                else if (other != null) waiting = () => other.done;
                return;
            }
            done = true;
        }
    }

    /// <summary>
    /// Unlike Unity, where these follow the real clock, time moves only when Engine.Frame adds a
    /// fixed step of FrameTime, one thirtieth of a second, scaled by timeScale for time and
    /// deltaTime.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public static class Debug
    {
        class ConsoleLogger : ILogger { public bool logEnabled { get; set; } = true; }

        public static ILogger logger { get; } = new ConsoleLogger();
        /// <summary>
        /// Fixed at true; Unity gives false in release players.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        static void Write(string text)
        {
            if (logger.logEnabled) Console.WriteLine(text);
        }

        public static void Log(object message) { Write(Convert.ToString(message)); }
        /// <summary>
        /// The context object is ignored; Unity uses it to point at that object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Write(Convert.ToString(message)); }
        public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args)); }
        public static void LogWarning(object message) { Write("Warning: " + message); }
        public static void LogError(object message) { Write("Error: " + message); }
        public static void LogException(Exception exception) { Write("Exception: " + exception); }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Resources
    {
        /// <summary>Text from a file under Resources beside the program; a prefab the host registered.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject)) return (T)(Object)Engine.Prefab(path);
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(folder)) return null;
            var file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault();
            if (file == null) return null;
            // Any file matching the name is read as text and cast to T, so asking for a type other
            // than TextAsset or GameObject throws, where Unity returns null for an asset of
            // another type.
            return (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    internal sealed class SceneRecord
    {
        internal readonly string name;
        internal readonly List<GameObject> roots = new List<GameObject>();
        internal bool loaded;
        internal SceneRecord(string name) { this.name = name; }
    }

    /// <summary>
    /// The host's entry: it registers scene builders and prefabs, then runs frames. Scenes are not
    /// files here; a builder makes a scene's objects in code.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;

        internal static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<GameObject, string> prefabPaths = new Dictionary<GameObject, string>();
        internal static readonly List<SceneRecord> scenes = new List<SceneRecord>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static SceneRecord DontDestroyScene = new SceneRecord("DontDestroyOnLoad") { loaded = true };
        internal static SceneRecord PrefabScene = new SceneRecord("");
        static SceneRecord untitled;
        static SceneRecord building;

        internal static bool Building { get { return building != null; } }

        /// <summary>What Application.internetReachability answers; only a test's own call changes it.</summary>
        public static NetworkReachability InternetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Where a new object goes: the scene being built, else the first loaded scene.</summary>
        internal static SceneRecord TargetScene
        {
            get
            {
                if (building != null) return building;
                var first = scenes.FirstOrDefault();
                if (first != null) return first;
                if (untitled == null) { untitled = new SceneRecord("Untitled") { loaded = true }; scenes.Add(untitled); }
                return untitled;
            }
        }

        internal static IEnumerable<SceneRecord> LoadedScenes()
        {
            return scenes.Concat(new[] { DontDestroyScene }).ToList();
        }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            return LoadedScenes().SelectMany(s => s.roots.ToList()).SelectMany(g => g.Hierarchy()).ToList();
        }

        public static void RegisterScene(string name, Action build) { sceneBuilders[name] = build; }

        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabBuilders[path] = build; }

        internal static GameObject Prefab(string path)
        {
            GameObject prefab;
            if (prefabs.TryGetValue(path, out prefab)) return prefab;
            Func<GameObject> build;
            if (!prefabBuilders.TryGetValue(path, out build)) return null;
            prefab = Build(PrefabScene, build);
            prefabs[path] = prefab;
            prefabPaths[prefab] = path;
            return prefab;
        }

        /// <summary>Runs a builder with its objects going to one scene; their messages wait for the end.</summary>
        static GameObject Build(SceneRecord target, Func<GameObject> build)
        {
            var outer = building;
            building = target;
            GameObject made;
            try { made = build(); }
            finally { building = outer; }
            return made;
        }

        internal static SceneRecord BuildScene(string name)
        {
            Action build;
            if (!sceneBuilders.TryGetValue(name, out build)) return null;
            var record = new SceneRecord(name) { loaded = true };
            scenes.Add(record);
            Build(record, () => { build(); return null; });
            if (!Building) Wake(record.roots.ToList());
            return record;
        }

        internal static void UnloadScene(SceneRecord record)
        {
            foreach (var root in record.roots.ToList()) root.DestroyObject();
            record.loaded = false;
            scenes.Remove(record);
        }

        static void Wake(IEnumerable<GameObject> roots)
        {
            foreach (var go in roots.SelectMany(r => r.Hierarchy()).ToList())
                if (go.activeInHierarchy)
                    foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) b.Wake();
        }

        internal static GameObject Clone(GameObject original)
        {
            string path;
            GameObject copy;
            // A prefab is copied by running its builder again, so changes made to the loaded
            // prefab object are not carried into copies, unlike Unity, which copies its current
            // state.
            if (prefabPaths.TryGetValue(original, out path))
            {
                var target = Building ? building : TargetScene;
                copy = Build(target, prefabBuilders[path]);
            }
            else copy = Build(TargetScene, () => CloneHierarchy(original, null));
            copy.name = original.name + "(Clone)";
            if (!Building) Wake(new[] { copy });
            return copy;
        }

        static GameObject CloneHierarchy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            if (parent != null) copy.transform.SetParent(parent);
            copy.SetActive(original.activeSelf);
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                // Components are copied shallowly: fields that point at objects inside the copied
                // hierarchy still point at the original's, where Unity redirects them to the
                // matching copies.
                var clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                clone.gameObject = copy;
                copy.components.Add(clone);
                var b = clone as MonoBehaviour;
                if (b != null) { b.awoken = b.enabledCalled = b.started = false; behaviours.Add(b); }
            }
            foreach (var child in original.transform.children) CloneHierarchy(child.gameObject, copy.transform);
            return copy;
        }

        /// <summary>One frame: time moves on, new behaviours start, Update runs, coroutines step.</summary>
        public static void Frame()
        {
            var waiting = coroutines.ToList();
            Time.frameCount++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += FrameTime;
            foreach (var b in behaviours.ToList())
                if (!b.started && b.awoken && b.Running)
                {
                    b.started = true;
                    var routine = b.CallMessage("Start") as IEnumerator;
                    if (routine != null) b.StartCoroutine(routine);
                }
            foreach (var b in behaviours.ToList())
                if (b.started && b.Running) b.CallMessage("Update");
            foreach (var c in waiting) c.Step();
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Runs frames until done() holds; false if maxFrames pass first.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (var i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Frame();
            }
            return done();
        }

        /// <summary>Destroys every object and forgets registrations and time, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (var record in scenes.ToList()) UnloadScene(record);
            foreach (var root in DontDestroyScene.roots.ToList()) root.DestroyObject();
            foreach (var root in PrefabScene.roots.ToList()) root.DestroyObject();
            untitled = null;
            sceneBuilders.Clear();
            prefabBuilders.Clear();
            prefabs.Clear();
            prefabPaths.Clear();
            behaviours.Clear();
            coroutines.Clear();
            Time.time = Time.unscaledTime = Time.deltaTime = 0;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Debug.logger.logEnabled = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    using System;
    using System.Linq;

    public struct Scene
    {
        readonly SceneRecord record;
        internal Scene(SceneRecord record) { this.record = record; }

        public string name { get { return record?.name; } }
        public bool isLoaded { get { return record != null && record.loaded; } }
        public GameObject[] GetRootGameObjects() { return record == null ? new GameObject[0] : record.roots.ToArray(); }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>Builds the scene at once through the builder the host registered for its name.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            // The mode is ignored: the scene is built at once, and Single leaves the other scenes
            // loaded, where Unity finishes loading in the next frame and unloads the rest for
            // Single.
            if (!Engine.sceneBuilders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: no builder is registered for it");
                return;
            }
            Engine.BuildScene(sceneName);
        }

        public static void UnloadScene(string sceneName)
        {
            var record = Engine.scenes.FirstOrDefault(s => s.name == sceneName);
            if (record != null) Engine.UnloadScene(record);
        }

        public static Scene GetSceneByName(string sceneName)
        {
            return new Scene(Engine.scenes.FirstOrDefault(s => s.name == sceneName));
        }
    }
}
