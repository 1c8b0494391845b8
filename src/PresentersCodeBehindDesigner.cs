/*
 * Declares two empty view-model commands and five controller base classes that share one pattern.
 * Each controller gets a view-model manager by named property injection and builds new view models
 * in CreateEmpty with its EventAggregator. It exposes the managed ones filtered to its concrete
 * type. Initialize casts the view model and calls a typed Initialize method, which adds it to the
 * manager; DisposingViewModel removes it again. The concrete controllers override the typed
 * methods and must call the base to keep their view models registered.
 */
using System;
using Welravia;
using uFrame.Kernel;
using uFrame.IOC;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using uFrame.MVVM.Commands;
using uFrame.MVVM.Services;
using uFrame.Serialization;
using uFrame.Serialization.Surrogates;
using  uFrame.MVVM.ViewModels;
using UnityEngine;
using uFrame.MVVM;
using uFrame.Json;
using UniRx;
using uFrame.MVVM.Converters;
using uFrame.MVVM.Views;
using uFrame.Entities;
namespace Welravia
{
    
    
    /// <summary>
    /// Adds no fields or logic to ViewModelCommand; the type itself is the whole message.
    /// </summary>
    public class LoadIllustItemsCommand : uFrame.MVVM.ViewModels.ViewModelCommand
    {
        
        public LoadIllustItemsCommand()
        {
            
        
        }
    }
    
    /// <summary>
    /// Has the same empty shape as LoadIllustItemsCommand and is distinguished only by its type.
    /// </summary>
    public class ResetIllustItemsCommand : uFrame.MVVM.ViewModels.ViewModelCommand
    {
        
        public ResetIllustItemsCommand()
        {
            
        
        }
    }
    /// <summary>
    /// The base for BaseIllustItemController. It derives directly from uFrame.MVVM.Controller,
    /// whereas the other four controllers here derive from Welravia types.
    /// </summary>
    public class BaseIllustItemControllerBase : uFrame.MVVM.Controller
    {
        
        /// <summary>
        /// Stays null until injection runs. Every member that uses the manager needs it set first.
        /// </summary>
        private uFrame.MVVM.ViewModels.IViewModelManager _BaseIllustItemViewModelManager;
        
        public BaseIllustItemControllerBase()
        {
        }
        
        /// <summary>
        /// The "BaseIllustItem" name selects which registered manager is injected, so it must match
        /// the name the manager is registered under.
        /// </summary>
        [uFrame.IOC.InjectAttribute("BaseIllustItem")]
        public uFrame.MVVM.ViewModels.IViewModelManager BaseIllustItemViewModelManager
        {
            get
            {
                return this._BaseIllustItemViewModelManager;
            }
            set
            {
                this._BaseIllustItemViewModelManager = value;
            }
        }
        /// <summary>
        /// A lazy OfType filter, evaluated again on each enumeration. It reflects view models added
        /// or removed since the property was read.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BaseIllustItemViewModel> BaseIllustItemViewModels
        {
            get
            {
                return BaseIllustItemViewModelManager.OfType<BaseIllustItemViewModel>();
            }
        }
        public override void Setup()
        {
            base.Setup();
        }
        
        /// <summary>
        /// Calls the base first, then casts. A view model of another type throws
        /// InvalidCastException here because the cast is explicit.
        /// </summary>
        public override void Initialize(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.Initialize(viewModel);
            this.InitializeBaseIllustItem(((BaseIllustItemViewModel)(viewModel)));
        }
        
        public virtual BaseIllustItemViewModel CreateBaseIllustItem()
        {
            // Passes a new GUID string to Create, so each call uses a different string, and casts
            // the returned ViewModel to BaseIllustItemViewModel.
            return ((BaseIllustItemViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        /// <summary>
        /// Constructs the concrete view model with this controller's EventAggregator. The other
        /// controllers differ here only in the type they construct.
        /// </summary>
        public override uFrame.MVVM.ViewModels.ViewModel CreateEmpty()
        {
            return new BaseIllustItemViewModel(this.EventAggregator);
        }
        
        /// <summary>
        /// Overridden by BaseIllustItemController. Overrides must call this base, or the view model
        /// never reaches the manager and is missing from BaseIllustItemViewModels.
        /// </summary>
        public virtual void InitializeBaseIllustItem(BaseIllustItemViewModel viewModel)
        {
            BaseIllustItemViewModelManager.Add(viewModel);
        }
        
        /// <summary>
        /// Runs the base disposal first, then drops the view model from the manager so the typed
        /// enumeration no longer yields it.
        /// </summary>
        public override void DisposingViewModel(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            BaseIllustItemViewModelManager.Remove(viewModel);
        }
    }
    
    /// <summary>
    /// Same structure as BaseIllustItemControllerBase, specialised for BaseLanguageUIViewModel and
    /// built on BasePopupUIController.
    /// </summary>
    public class BaseLanguageUIControllerBase : Welravia.BasePopupUIController
    {
        
        private uFrame.MVVM.ViewModels.IViewModelManager _BaseLanguageUIViewModelManager;
        
        public BaseLanguageUIControllerBase()
        {
        }
        
        [uFrame.IOC.InjectAttribute("BaseLanguageUI")]
        public uFrame.MVVM.ViewModels.IViewModelManager BaseLanguageUIViewModelManager
        {
            get
            {
                return this._BaseLanguageUIViewModelManager;
            }
            set
            {
                this._BaseLanguageUIViewModelManager = value;
            }
        }
        public System.Collections.Generic.IEnumerable<BaseLanguageUIViewModel> BaseLanguageUIViewModels
        {
            get
            {
                return BaseLanguageUIViewModelManager.OfType<BaseLanguageUIViewModel>();
            }
        }
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.Initialize(viewModel);
            this.InitializeBaseLanguageUI(((BaseLanguageUIViewModel)(viewModel)));
        }
        
        public virtual BaseLanguageUIViewModel CreateBaseLanguageUI()
        {
            return ((BaseLanguageUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override uFrame.MVVM.ViewModels.ViewModel CreateEmpty()
        {
            return new BaseLanguageUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseLanguageUI(BaseLanguageUIViewModel viewModel)
        {
            // Any override in BaseLanguageUIController must call this to register the view model,
            // as the shown override does.
            BaseLanguageUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            BaseLanguageUIViewModelManager.Remove(viewModel);
        }
    }
    
    /// <summary>
    /// Same pattern for BaseModalPopupUIViewModel. BaseModalPopupUIController uses
    /// BaseModalPopupUIViewModels and CreateBaseModalPopupUI from here to reuse or create its
    /// popup.
    /// </summary>
    public class BaseModalPopupUIControllerBase : Welravia.BasePopupUIController
    {
        
        private uFrame.MVVM.ViewModels.IViewModelManager _BaseModalPopupUIViewModelManager;
        
        public BaseModalPopupUIControllerBase()
        {
        }
        
        [uFrame.IOC.InjectAttribute("BaseModalPopupUI")]
        public uFrame.MVVM.ViewModels.IViewModelManager BaseModalPopupUIViewModelManager
        {
            get
            {
                return this._BaseModalPopupUIViewModelManager;
            }
            set
            {
                this._BaseModalPopupUIViewModelManager = value;
            }
        }
        public System.Collections.Generic.IEnumerable<BaseModalPopupUIViewModel> BaseModalPopupUIViewModels
        {
            get
            {
                return BaseModalPopupUIViewModelManager.OfType<BaseModalPopupUIViewModel>();
            }
        }
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.Initialize(viewModel);
            this.InitializeBaseModalPopupUI(((BaseModalPopupUIViewModel)(viewModel)));
        }
        
        public virtual BaseModalPopupUIViewModel CreateBaseModalPopupUI()
        {
            return ((BaseModalPopupUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override uFrame.MVVM.ViewModels.ViewModel CreateEmpty()
        {
            return new BaseModalPopupUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseModalPopupUI(BaseModalPopupUIViewModel viewModel)
        {
            // Adding the view model here lets ShowModalPopup find the existing popup with
            // FirstOrDefault instead of creating another.
            BaseModalPopupUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            BaseModalPopupUIViewModelManager.Remove(viewModel);
        }
    }
    
    /// <summary>
    /// Same pattern for BaseQuestPopupUIViewModel, also built on BasePopupUIController.
    /// </summary>
    public class BaseQuestPopupUIControllerBase : Welravia.BasePopupUIController
    {
        
        private uFrame.MVVM.ViewModels.IViewModelManager _BaseQuestPopupUIViewModelManager;
        
        public BaseQuestPopupUIControllerBase()
        {
        }
        
        [uFrame.IOC.InjectAttribute("BaseQuestPopupUI")]
        public uFrame.MVVM.ViewModels.IViewModelManager BaseQuestPopupUIViewModelManager
        {
            get
            {
                return this._BaseQuestPopupUIViewModelManager;
            }
            set
            {
                this._BaseQuestPopupUIViewModelManager = value;
            }
        }
        /// <summary>
        /// Reading this before injection throws, because OfType is then called on a null manager.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BaseQuestPopupUIViewModel> BaseQuestPopupUIViewModels
        {
            get
            {
                return BaseQuestPopupUIViewModelManager.OfType<BaseQuestPopupUIViewModel>();
            }
        }
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.Initialize(viewModel);
            this.InitializeBaseQuestPopupUI(((BaseQuestPopupUIViewModel)(viewModel)));
        }
        
        public virtual BaseQuestPopupUIViewModel CreateBaseQuestPopupUI()
        {
            return ((BaseQuestPopupUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override uFrame.MVVM.ViewModels.ViewModel CreateEmpty()
        {
            return new BaseQuestPopupUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseQuestPopupUI(BaseQuestPopupUIViewModel viewModel)
        {
            BaseQuestPopupUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            BaseQuestPopupUIViewModelManager.Remove(viewModel);
        }
    }
    
    /// <summary>
    /// Same pattern for BaseSystemMessageUIViewModel, but derived from BaseUIController rather than
    /// BasePopupUIController.
    /// </summary>
    public class BaseSystemMessageUIControllerBase : Welravia.BaseUIController
    {
        
        private uFrame.MVVM.ViewModels.IViewModelManager _BaseSystemMessageUIViewModelManager;
        
        public BaseSystemMessageUIControllerBase()
        {
        }
        
        [uFrame.IOC.InjectAttribute("BaseSystemMessageUI")]
        public uFrame.MVVM.ViewModels.IViewModelManager BaseSystemMessageUIViewModelManager
        {
            get
            {
                return this._BaseSystemMessageUIViewModelManager;
            }
            set
            {
                this._BaseSystemMessageUIViewModelManager = value;
            }
        }
        public System.Collections.Generic.IEnumerable<BaseSystemMessageUIViewModel> BaseSystemMessageUIViewModels
        {
            get
            {
                return BaseSystemMessageUIViewModelManager.OfType<BaseSystemMessageUIViewModel>();
            }
        }
        public override void Setup()
        {
            base.Setup();
        }
        
        public override void Initialize(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.Initialize(viewModel);
            // Throws InvalidCastException if handed a view model that is not a
            // BaseSystemMessageUIViewModel.
            this.InitializeBaseSystemMessageUI(((BaseSystemMessageUIViewModel)(viewModel)));
        }
        
        public virtual BaseSystemMessageUIViewModel CreateBaseSystemMessageUI()
        {
            return ((BaseSystemMessageUIViewModel)(this.Create(System.Guid.NewGuid().ToString())));
        }
        
        public override uFrame.MVVM.ViewModels.ViewModel CreateEmpty()
        {
            return new BaseSystemMessageUIViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBaseSystemMessageUI(BaseSystemMessageUIViewModel viewModel)
        {
            BaseSystemMessageUIViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            base.DisposingViewModel(viewModel);
            // This removal mirrors the Add in InitializeBaseSystemMessageUI, keeping the manager's
            // contents in step with the view models not yet disposed.
            BaseSystemMessageUIViewModelManager.Remove(viewModel);
        }
    }
}
