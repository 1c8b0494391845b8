// Stand-in for uFrame (views, bindings, view service), written from this project's calls.
namespace uFrame.MVVM.Views
{
    using System;
    using System.Linq;
    using UnityEngine;
    using uFrame.Kernel;
    using uFrame.MVVM.ViewModels;

    /// <summary>
    /// A view component. Once the kernel is loaded (when the kernel gets its scene ready, else in
    /// Start, else when the kernel finishes loading) it takes its view model: the one registered
    /// for ViewModelType under DefaultIdentifier, else a new one from the controller registered for
    /// ViewModelType (Create), else a new one of that type; a new one is registered under
    /// DefaultIdentifier, so views of one type share it, and goes through InitializeViewModel.
    /// Then Bind runs once.
    /// </summary>
    public class ViewBase : uFrameComponent
    {
        bool bound;

        public virtual Type ViewModelType { get { return null; } }

        /// <summary>The view-model type name without "ViewModel", as in the container keys.</summary>
        public virtual string DefaultIdentifier
        {
            get { return ViewModelType == null ? null : ViewModel.KeyOf(ViewModelType); }
        }

        /// <summary>Null until the view has its view model.</summary>
        public ViewModel ViewModelObject { get; set; }

        /// <summary>Overriders call base.Awake() first.</summary>
        protected virtual void Awake() { }

        /// <summary>Overriders call base.Start() so the view gets bound.</summary>
        protected virtual void Start()
        {
            if (uFrameKernel.IsKernelLoaded) BindToKernel();
            else uFrameKernel.WhenLoaded(BindToKernel);
        }

        /// <summary>Copies the view's own values into a view model it has just made. Runs before Bind.</summary>
        protected virtual void InitializeViewModel(ViewModel model) { }

        public virtual void Bind() { }

        internal ViewModel ResolveViewModel()
        {
            if (ViewModelObject != null || ViewModelType == null) return ViewModelObject;
            var container = uFrameKernel.Container;
            var model = (ViewModel)container.Resolve(ViewModelType, DefaultIdentifier);
            if (model != null)
            {
                ViewModelObject = model;
                return model;
            }
            var controller = container.ControllerFor(ViewModelType);
            if (controller != null) model = controller.Create(DefaultIdentifier);
            else
            {
                model = (ViewModel)Activator.CreateInstance(ViewModelType, new object[] { uFrameKernel.EventAggregator });
                model.Identifier = DefaultIdentifier;
            }
            container.RegisterInstance(ViewModelType, model, DefaultIdentifier);
            ViewModelObject = model;
            InitializeViewModel(model);
            return model;
        }

        internal void BindToKernel()
        {
            if (this == null || bound) return;
            if (ResolveViewModel() == null) return;
            bound = true;
            Bind();
        }

        /// <summary>
        /// A new object with a view for the view model, already bound to it. The view type is the
        /// one named after the view model in its namespace ("MapPieceViewModel": "MapPieceView",
        /// else "MapPieceViewBase"), else a plain ViewBase.
        /// </summary>
        public ViewBase InstantiateView(ViewModel viewModel)
        {
            var modelType = viewModel.GetType();
            var key = modelType.Namespace + "." + ViewModel.KeyOf(modelType);
            var viewType = new[] { key + "View", key + "ViewBase" }
                .Select(name => modelType.Assembly.GetType(name))
                .FirstOrDefault(type => type != null && typeof(ViewBase).IsAssignableFrom(type) && !type.IsAbstract)
                ?? typeof(ViewBase);
            var view = (ViewBase)new GameObject(ViewModel.KeyOf(modelType) + "View").AddComponent(viewType);
            view.ViewModelObject = viewModel;
            view.BindToKernel();
            return view;
        }
    }
}

namespace uFrame.MVVM.Services
{
    using uFrame.MVVM.ViewModels;
    using uFrame.MVVM.Views;

    public static class ViewService
    {
        /// <summary>The view model of an existing view; the view takes it now if it has none yet.</summary>
        public static ViewModel FetchViewModel(ViewBase view)
        {
            return view.ResolveViewModel();
        }
    }
}

namespace uFrame.MVVM.Bindings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.UI;
    using uFrame.Kernel;
    using uFrame.MVVM.ViewModels;
    using uFrame.MVVM.Views;
    using Object = UnityEngine.Object;

    /// <summary>Bindings of a view to its view model; each ends when the view is destroyed.</summary>
    public static class ViewBindings
    {
        /// <summary>
        /// Calls changed with the current value at once, then on each assignment; with
        /// onlyWhenChanged, only when the value differs from the last one passed.
        /// </summary>
        public static IDisposable BindProperty<T>(this ViewBase view, P<T> property, Action<T> changed, bool onlyWhenChanged)
        {
            var last = property.Value;
            changed(last);
            return property.Subscribe(value =>
            {
                if (onlyWhenChanged && EqualityComparer<T>.Default.Equals(value, last)) return;
                last = value;
                changed(value);
            }).DisposeWith(view);
        }

        /// <summary>
        /// A view per item (present and added) from createView, placed under parent, then added;
        /// on removal, removed and the view's object is destroyed. viewFirst (views placed in the
        /// scene before their view models) has no use here: views are always made from the items.
        /// </summary>
        public static IDisposable BindToViewCollection<TViewModel>(this ViewBase view, ModelCollection<TViewModel> collection,
            Func<ViewModel, ViewBase> createView, Action<ViewBase> added, Action<ViewBase> removed, Transform parent, bool viewFirst)
            where TViewModel : ViewModel
        {
            var views = new Dictionary<TViewModel, ViewBase>();
            Action<TViewModel> add = item =>
            {
                var itemView = createView(item);
                if (itemView == null) return;
                if (parent != null) itemView.transform.SetParent(parent);
                views[item] = itemView;
                if (added != null) added(itemView);
            };
            foreach (var item in collection.ToList()) add(item);
            collection.ItemAdded.Subscribe(add).DisposeWith(view);
            return collection.ItemRemoved.Subscribe(item =>
            {
                ViewBase itemView;
                if (!views.TryGetValue(item, out itemView)) return;
                views.Remove(item);
                if (removed != null) removed(itemView);
                Object.Destroy(itemView.gameObject);
            }).DisposeWith(view);
        }

        /// <summary>Calls executed after each command has run on the view model, whoever sent it.</summary>
        public static IDisposable BindCommandExecuted<T>(this ViewBase view, Signal<T> command, Action<T> executed)
            where T : ViewModelCommand
        {
            return command.Subscribe(executed).DisposeWith(view);
        }

        /// <summary>A click sends a new command through the signal (its Sender becomes the signal's view model).</summary>
        public static void BindButtonToCommand<T>(this ViewBase view, Button button, Signal<T> command)
            where T : ViewModelCommand, new()
        {
            view.BindButtonToHandler(button, () => command.OnNext(new T()));
        }
    }
}

namespace uFrame.MVVM
{
    using System;
    using System.Reactive.Disposables;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using uFrame.Kernel;
    using uFrame.MVVM.Views;

    /// <summary>UI controls bound to handlers; each listener is removed when the view is destroyed.</summary>
    public static class UGUIExtensions
    {
        public static IDisposable BindButtonToHandler(this ViewBase view, Button button, Action handler)
        {
            UnityAction call = () => handler();
            button.onClick.AddListener(call);
            return Disposable.Create(() => button.onClick.RemoveListener(call)).DisposeWith(view);
        }

        /// <summary>The handler runs on each change of isOn, including changes made by code.</summary>
        public static IDisposable BindToggleToHandler(this ViewBase view, Toggle toggle, Action<bool> handler)
        {
            UnityAction<bool> call = value => handler(value);
            toggle.onValueChanged.AddListener(call);
            return Disposable.Create(() => toggle.onValueChanged.RemoveListener(call)).DisposeWith(view);
        }

        /// <summary>The handler runs on each change of value, including changes made by code.</summary>
        public static IDisposable BindSliderToHandler(this ViewBase view, Slider slider, Action<float> handler)
        {
            UnityAction<float> call = value => handler(value);
            slider.onValueChanged.AddListener(call);
            return Disposable.Create(() => slider.onValueChanged.RemoveListener(call)).DisposeWith(view);
        }
    }
}
