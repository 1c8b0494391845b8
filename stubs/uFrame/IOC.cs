// Stand-in for uFrame (dependency container), written from this project's calls.
namespace uFrame.IOC
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;

    /// <summary>Marks a property or field that the container fills from the instance registered under Name.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class InjectAttribute : Attribute
    {
        public InjectAttribute(string name) { Name = name; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Instances by (type, name), controllers with the view-model type each one creates, and
    /// injection of [Inject("Name")] members.
    /// </summary>
    public class UFrameContainer
    {
        readonly Dictionary<(Type, string), object> instances = new Dictionary<(Type, string), object>();
        readonly Dictionary<Type, Controller> controllersByViewModel = new Dictionary<Type, Controller>();
        internal readonly List<Controller> Controllers = new List<Controller>();

        public void RegisterInstance<T>(T instance, string name = null)
        {
            RegisterInstance(typeof(T), instance, name);
        }

        public void RegisterInstance(Type type, object instance, string name)
        {
            instances[(type, name)] = instance;
        }

        public T Resolve<T>(string name = null)
        {
            return (T)Resolve(typeof(T), name);
        }

        /// <summary>The instance registered under exactly this type and name, else null.</summary>
        public object Resolve(Type type, string name = null)
        {
            object instance;
            return instances.TryGetValue((type, name), out instance) ? instance : null;
        }

        /// <summary>
        /// Registers a controller: the kernel gives it the container and event aggregator, injects
        /// it and runs its Setup; views of TViewModel get their view models from its Create. It is
        /// also registered as an instance of its own type.
        /// </summary>
        public void RegisterController<TViewModel>(Controller controller) where TViewModel : ViewModel
        {
            Controllers.Add(controller);
            controllersByViewModel[typeof(TViewModel)] = controller;
            RegisterInstance(controller.GetType(), controller, null);
        }

        /// <summary>
        /// Registers a new view-model manager as the IViewModelManager named after the view model
        /// type without "ViewModel" (PlayerViewModel: "Player"), the key the controllers inject.
        /// </summary>
        public IViewModelManager RegisterViewModelManager<TViewModel>() where TViewModel : ViewModel
        {
            var manager = new ViewModelManager<TViewModel>();
            RegisterInstance<IViewModelManager>(manager, ViewModel.KeyOf(typeof(TViewModel)));
            return manager;
        }

        internal Controller ControllerFor(Type viewModelType)
        {
            Controller controller;
            return controllersByViewModel.TryGetValue(viewModelType, out controller) ? controller : null;
        }

        /// <summary>Fills every [Inject("Name")] property and field that has a registered instance.</summary>
        public void Inject(object target)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (var property in type.GetProperties(flags))
                {
                    var inject = property.GetCustomAttribute<InjectAttribute>();
                    var value = inject == null ? null : Resolve(property.PropertyType, inject.Name);
                    if (value != null) property.SetValue(target, value);
                }
                foreach (var field in type.GetFields(flags))
                {
                    var inject = field.GetCustomAttribute<InjectAttribute>();
                    var value = inject == null ? null : Resolve(field.FieldType, inject.Name);
                    if (value != null) field.SetValue(target, value);
                }
            }
        }
    }
}
