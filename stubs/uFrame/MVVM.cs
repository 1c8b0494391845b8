// Stand-in for uFrame (MVVM: controllers, view models, properties, signals, collections), written
// from this project's calls.
namespace uFrame.MVVM
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reactive.Subjects;
    using UniRx;
    using uFrame.IOC;
    using uFrame.Kernel;
    using uFrame.MVVM.ViewModels;

    /// <summary>
    /// Creates and wires the view models of one type. The kernel gives it the container and the
    /// event aggregator, injects it and runs Setup.
    /// </summary>
    public class Controller
    {
        public IEventAggregator EventAggregator { get; set; }
        public UFrameContainer Container { get; set; }

        public virtual void Setup() { }

        /// <summary>Overriders call base first; the view model remembers this controller for its Dispose.</summary>
        public virtual void Initialize(ViewModel viewModel)
        {
            viewModel.controller = this;
        }

        /// <summary>A new view model from CreateEmpty, given the identifier, then Initialize.</summary>
        public ViewModel Create(string identifier)
        {
            var viewModel = CreateEmpty();
            viewModel.Identifier = identifier;
            Initialize(viewModel);
            return viewModel;
        }

        public virtual ViewModel CreateEmpty() { return null; }

        /// <summary>Called by the view model's Dispose.</summary>
        public virtual void DisposingViewModel(ViewModel viewModel) { }

        public void Publish<T>(T evt) { EventAggregator.Publish(evt); }

        public ObservableStream<T> OnEvent<T>() { return EventAggregator.OnEvent<T>(); }
    }

    public interface IJSonSerializable
    {
        string Serialize();
        void Deserialize(string json);
    }

    /// <summary>An observable property of a view model: setting Value tells the subscribers.</summary>
    public class P<T> : IObservable<T>
    {
        readonly Subject<T> changed = new Subject<T>();
        T _value;

        public P(ViewModel owner, string name) { Name = name; }

        public string Name { get; private set; }

        public T Value
        {
            get { return _value; }
            set { _value = value; changed.OnNext(value); }
        }

        public IDisposable Subscribe(IObserver<T> observer) { return changed.Subscribe(observer); }
    }

    /// <summary>
    /// A view model's command stream. OnNext gives a command without a Sender the owning view
    /// model as Sender, runs Action (the controller's handler), then tells the subscribers.
    /// </summary>
    public class Signal<T> : IObservable<T> where T : ViewModelCommand
    {
        readonly ViewModel owner;
        readonly Subject<T> executed = new Subject<T>();

        public Signal(ViewModel owner) { this.owner = owner; }

        public Action<T> Action { get; set; }

        public void OnNext(T command)
        {
            if (command.Sender == null) command.Sender = owner;
            if (Action != null) Action(command);
            executed.OnNext(command);
        }

        public IDisposable Subscribe(IObserver<T> observer) { return executed.Subscribe(observer); }
    }

    /// <summary>A list of a view model that tells of each item added and removed.</summary>
    public class ModelCollection<T> : Collection<T>
    {
        readonly Subject<T> added = new Subject<T>();
        readonly Subject<T> removed = new Subject<T>();

        public ModelCollection(ViewModel owner, string name) { Name = name; }

        public string Name { get; private set; }
        public IObservable<T> ItemAdded { get { return added; } }
        public IObservable<T> ItemRemoved { get { return removed; } }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items.ToList()) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added.OnNext(item);
        }

        protected override void SetItem(int index, T item)
        {
            var old = this[index];
            base.SetItem(index, item);
            removed.OnNext(old);
            added.OnNext(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            removed.OnNext(item);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items) removed.OnNext(item);
        }
    }

    /// <summary>Describes one command of a view model (FillCommands).</summary>
    public class ViewModelCommandInfo
    {
        public ViewModelCommandInfo(string name, object signal)
        {
            Name = name;
            Signal = signal;
        }

        public string Name { get; private set; }
        public object Signal { get; private set; }
        public Type ParameterType { get; set; }
    }

    /// <summary>Describes one property or collection of a view model (FillProperties).</summary>
    public class ViewModelPropertyInfo
    {
        public ViewModelPropertyInfo(object property, bool isElementProperty, bool isCollectionProperty, bool isEnum, bool isComputed)
        {
            Property = property;
            IsElementProperty = isElementProperty;
            IsCollectionProperty = isCollectionProperty;
            IsEnum = isEnum;
            IsComputed = isComputed;
        }

        public object Property { get; private set; }
        public bool IsElementProperty { get; private set; }
        public bool IsCollectionProperty { get; private set; }
        public bool IsEnum { get; private set; }
        public bool IsComputed { get; private set; }
    }
}

namespace uFrame.MVVM.ViewModels
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using uFrame.Kernel;
    using uFrame.Kernel.Serialization;
    using uFrame.MVVM;

    /// <summary>
    /// Base of the view models. The constructor runs Bind, so the generated P/Signal/ModelCollection
    /// members exist as soon as the view model is made.
    /// </summary>
    public class ViewModel : IDisposable
    {
        internal readonly List<IDisposable> disposeOnDispose = new List<IDisposable>();
        internal Controller controller;

        public ViewModel(IEventAggregator aggregator)
        {
            Aggregator = aggregator;
            Bind();
        }

        public IEventAggregator Aggregator { get; private set; }
        public string Identifier { get; set; }

        public virtual void Bind() { }

        public virtual void Read(ISerializerStream stream)
        {
            Identifier = stream.DeserializeString("Identifier");
        }

        public virtual void Write(ISerializerStream stream)
        {
            stream.SerializeString("Identifier", Identifier);
        }

        protected virtual void FillCommands(List<ViewModelCommandInfo> list) { }

        protected virtual void FillProperties(List<ViewModelPropertyInfo> list) { }

        /// <summary>Tells the controller that initialized it, then ends the subscriptions tied to it.</summary>
        public virtual void Dispose()
        {
            if (controller != null) controller.DisposingViewModel(this);
            foreach (var disposable in disposeOnDispose.ToList()) disposable.Dispose();
            disposeOnDispose.Clear();
        }

        /// <summary>The name a view-model type is known by: its type name without "ViewModel".</summary>
        internal static string KeyOf(Type viewModelType)
        {
            var name = viewModelType.Name;
            return name.EndsWith("ViewModel") ? name.Substring(0, name.Length - "ViewModel".Length) : name;
        }
    }

    public class ViewModelCommand
    {
        /// <summary>The view model the command is about.</summary>
        public ViewModel Sender { get; set; }
    }

    public interface IViewModelManager : IEnumerable<ViewModel>
    {
        void Add(ViewModel viewModel);
        void Remove(ViewModel viewModel);
    }

    /// <summary>The current set of view models of one kind.</summary>
    public class ViewModelManager<T> : IViewModelManager where T : ViewModel
    {
        readonly List<ViewModel> viewModels = new List<ViewModel>();

        public void Add(ViewModel viewModel)
        {
            if (!viewModels.Contains(viewModel)) viewModels.Add(viewModel);
        }

        public void Remove(ViewModel viewModel) { viewModels.Remove(viewModel); }

        public IEnumerator<ViewModel> GetEnumerator() { return viewModels.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
