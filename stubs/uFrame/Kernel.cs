// Stand-in for uFrame (kernel, scenes, services, event aggregator), written from this project's calls.
namespace uFrame.Kernel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using UniRx;
    using UnityEngine;
    using UnityEngine.SceneManagement;
    using uFrame.IOC;
    using uFrame.MVVM.ViewModels;
    using uFrame.MVVM.Views;

    /// <summary>The global event bus: Publish reaches the OnEvent subscribers of the event's type.</summary>
    public interface IEventAggregator
    {
        void Publish<T>(T evt);
        ObservableStream<T> OnEvent<T>();
    }

    /// <summary>One subject per event type; an event goes to the subscribers of its runtime type.</summary>
    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, Subject<object>> subjects = new Dictionary<Type, Subject<object>>();

        public void Publish<T>(T evt)
        {
            object boxed = evt;
            Subject<object> subject;
            if (subjects.TryGetValue(boxed == null ? typeof(T) : boxed.GetType(), out subject)) subject.OnNext(boxed);
        }

        public ObservableStream<T> OnEvent<T>()
        {
            Subject<object> subject;
            if (!subjects.TryGetValue(typeof(T), out subject)) subjects[typeof(T)] = subject = new Subject<object>();
            return new ObservableStream<T>(subject.Select(e => (T)e));
        }
    }

    /// <summary>
    /// Base of the framework's scene components: event bus access, and the subscriptions tied to
    /// this component by DisposeWith, which end when it is destroyed.
    /// </summary>
    public class uFrameComponent : MonoBehaviour
    {
        internal readonly List<IDisposable> disposeOnDestroy = new List<IDisposable>();

        public void Publish<T>(T evt) { uFrameKernel.EventAggregator.Publish(evt); }

        public ObservableStream<T> OnEvent<T>() { return uFrameKernel.EventAggregator.OnEvent<T>(); }

        /// <summary>Overriders call base.OnDestroy() so the tied subscriptions end.</summary>
        protected virtual void OnDestroy()
        {
            foreach (var disposable in disposeOnDestroy.ToList()) disposable.Dispose();
            disposeOnDestroy.Clear();
        }
    }

    public static class uFrameKernelExtensions
    {
        /// <summary>Ends the subscription when the component is destroyed.</summary>
        public static IDisposable DisposeWith(this IDisposable disposable, uFrameComponent owner)
        {
            owner.disposeOnDestroy.Add(disposable);
            return disposable;
        }

        /// <summary>Ends the subscription when the view model is disposed.</summary>
        public static IDisposable DisposeWith(this IDisposable disposable, ViewModel owner)
        {
            owner.disposeOnDispose.Add(disposable);
            return disposable;
        }
    }

    public interface IScene { }

    /// <summary>Marker of the settings a scene is loaded with.</summary>
    public interface ISceneSettings { }

    public interface ISceneLoader
    {
        Type SceneType { get; }
        IEnumerator Load(object scene, Action<float, string> progressDelegate);
        IEnumerator Unload(object scene, Action<float, string> progressDelegate);
    }

    /// <summary>
    /// Root component of a scene. Once the kernel is loaded (or, for a scene loaded later, once the
    /// kernel has loaded it), the kernel runs the scene's loader and then KernelLoaded.
    /// </summary>
    public class Scene : uFrameComponent, IScene
    {
        /// <summary>The settings the kernel loaded this scene with (null when none were given).</summary>
        public ISceneSettings _SettingsObject;

        internal bool kernelSetupStarted;

        public virtual string DefaultKernelScene { get { return null; } }

        /// <summary>The name of the engine scene this component is in.</summary>
        public string Name { get { return gameObject.scene.name; } }

        public virtual void KernelLoaded() { }
    }

    /// <summary>A kernel-scene component whose Load registers things into the container.</summary>
    public class SystemLoader : MonoBehaviour
    {
        public UFrameContainer Container { get; set; }
        public IEventAggregator EventAggregator { get; set; }

        public virtual void Load() { }
    }

    /// <summary>A kernel-scene service: injected, registered as an instance, then Setup.</summary>
    public class SystemServiceMonoBehavior : uFrameComponent
    {
        public virtual void Setup() { }
    }

    /// <summary>
    /// The kernel component, placed in the kernel scene. Awake makes the container and the event
    /// aggregator (a new kernel starts afresh; a destroyed one clears the static access points).
    /// Start runs the system loaders' Load, registers, injects and sets up the services, gives the
    /// registered controllers the container and aggregator, injects them and runs their Setup,
    /// registers the scene loaders by SceneType, marks the kernel loaded, binds the views that
    /// waited for it, and then gets each loaded scene ready: its loader's Load, its views bound,
    /// then KernelLoaded.
    /// </summary>
    public class uFrameKernel : MonoBehaviour
    {
        static readonly List<Action> whenLoaded = new List<Action>();
        readonly Dictionary<Type, ISceneLoader> sceneLoaders = new Dictionary<Type, ISceneLoader>();

        public static uFrameKernel Instance { get; private set; }
        public static UFrameContainer Container { get; private set; }
        public static IEventAggregator EventAggregator { get; private set; }
        public static bool IsKernelLoaded { get; private set; }

        public void Publish<T>(T evt) { EventAggregator.Publish(evt); }

        /// <summary>Runs the action once the kernel is loaded.</summary>
        internal static void WhenLoaded(Action action) { whenLoaded.Add(action); }

        void Awake()
        {
            Instance = this;
            IsKernelLoaded = false;
            whenLoaded.Clear();
            Container = new UFrameContainer();
            EventAggregator = new EventAggregator();
        }

        void Start()
        {
            foreach (var loader in InKernelScene<SystemLoader>())
            {
                loader.Container = Container;
                loader.EventAggregator = EventAggregator;
                loader.Load();
            }
            var services = InKernelScene<SystemServiceMonoBehavior>();
            foreach (var service in services) Container.RegisterInstance(service.GetType(), service, null);
            foreach (var service in services)
            {
                Container.Inject(service);
                service.Setup();
            }
            foreach (var controller in Container.Controllers)
            {
                controller.Container = Container;
                controller.EventAggregator = EventAggregator;
                Container.Inject(controller);
            }
            foreach (var controller in Container.Controllers) controller.Setup();
            foreach (var loader in InKernelScene<ISceneLoader>()) sceneLoaders[loader.SceneType] = loader;

            IsKernelLoaded = true;
            foreach (var action in whenLoaded.ToList()) action();
            whenLoaded.Clear();
            foreach (var scene in FindObjectsOfType<Scene>()) StartCoroutine(SetupScene(scene));
        }

        void OnDestroy()
        {
            if (Instance != this) return;
            Instance = null;
            Container = null;
            EventAggregator = null;
            IsKernelLoaded = false;
            whenLoaded.Clear();
        }

        /// <summary>
        /// Loads the named scene additively, gives its Scene component the settings, then runs the
        /// scene's loader and KernelLoaded. The coroutine ends when the scene is ready.
        /// </summary>
        public Coroutine LoadScene(string name, ISceneSettings settings)
        {
            SceneManager.LoadScene(name, LoadSceneMode.Additive);
            var scene = SceneComponent(name);
            if (scene == null) return null;
            scene._SettingsObject = settings;
            return StartCoroutine(SetupScene(scene));
        }

        /// <summary>Runs the scene's loader Unload, then unloads the named scene.</summary>
        public Coroutine UnloadScene(string name)
        {
            return StartCoroutine(UnloadRoutine(name));
        }

        IEnumerator SetupScene(Scene scene)
        {
            if (scene.kernelSetupStarted) yield break;
            scene.kernelSetupStarted = true;
            ISceneLoader loader;
            if (sceneLoaders.TryGetValue(scene.GetType(), out loader))
            {
                var load = loader.Load(scene, (progress, message) => { });
                while (load.MoveNext()) yield return load.Current;
            }
            // The scene's views are bound before the scene starts its own work.
            foreach (var view in scene.gameObject.scene.GetRootGameObjects().SelectMany(root => root.GetComponentsInChildren<ViewBase>(false)))
                view.BindToKernel();
            scene.KernelLoaded();
        }

        IEnumerator UnloadRoutine(string name)
        {
            var scene = SceneComponent(name);
            ISceneLoader loader;
            if (scene != null && sceneLoaders.TryGetValue(scene.GetType(), out loader))
            {
                var unload = loader.Unload(scene, (progress, message) => { });
                while (unload.MoveNext()) yield return unload.Current;
            }
            SceneManager.UnloadScene(name);
        }

        static Scene SceneComponent(string name)
        {
            return SceneManager.GetSceneByName(name).GetRootGameObjects()
                .Select(root => root.GetComponentInChildren<Scene>()).FirstOrDefault(scene => scene != null);
        }

        List<T> InKernelScene<T>()
        {
            return gameObject.scene.GetRootGameObjects().SelectMany(root => root.GetComponentsInChildren<T>(false)).ToList();
        }
    }
}
