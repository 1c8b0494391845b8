/*
 * Tracks player view models in the manager injected under "BasePlayer". It also wires each player
 * view model's SetPlayerCharacterType and SetObjectStatusWithEffect commands to handler methods.
 * Each handler recovers the sending view model from command.Sender and calls an empty virtual
 * method that BasePlayerController overrides. PlayerControllerBase inherits this chain, so player
 * view models also pass through here and are added to this manager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using UniRx;
using UnityEngine.VR.WSA;
using uFrame.ECS;
using uFrame.Attributes;
using uFrame.Extensions;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;

using System;
using System.Linq;

namespace Welravia
{
    public class BasePlayerControllerBase : BaseCharacterController {
        
        private IViewModelManager _BasePlayerViewModelManager;
        
        [Inject("BasePlayer")]
        public IViewModelManager BasePlayerViewModelManager
        {
            get { return _BasePlayerViewModelManager; }
            set { _BasePlayerViewModelManager = value; }
        }
        
        public IEnumerable<BasePlayerViewModel> BasePlayerViewModels {
            get {
                // Lazy OfType filter over the manager's current contents.
                return this.BasePlayerViewModelManager.OfType<BasePlayerViewModel>();
            }
        }
        
        public override void Setup () {
            base.Setup ();
            
        }
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // Throws InvalidCastException unless the view model is a BasePlayerViewModel.
            this.InitializeBasePlayer((BasePlayerViewModel)viewModel);
        }
        
        public virtual BasePlayerViewModel CreateBasePlayer () {
            // A new GUID string keeps each created player's identifier distinct.
            return (BasePlayerViewModel)Create(Guid.NewGuid().ToString());
        }
        
        public override ViewModel CreateEmpty() {
            return new BasePlayerViewModel(this.EventAggregator);
        }
        
        public virtual void InitializeBasePlayer (BasePlayerViewModel viewModel) {
            // Executing either command on the view model runs the matching handler below. The
            // command actions are bound before the view model joins the manager.
            viewModel.SetPlayerCharacterType.Action = SetPlayerCharacterTypeHandler;
            viewModel.SetObjectStatusWithEffect.Action = SetObjectStatusWithEffectHandler;
            BasePlayerViewModelManager.Add(viewModel);
        }
        
        public override void DisposingViewModel(ViewModel viewModel) {
            base.DisposingViewModel(viewModel);
            // Removal from this manager follows the base cleanup.
            BasePlayerViewModelManager.Remove(viewModel);
        }
        public virtual void SetPlayerCharacterTypeHandler(SetPlayerCharacterTypeCommand command)
        {
            // A sender that is not a BasePlayerViewModel becomes null. The whole command is passed
            // on so the override can read its CharacterType.
            this.SetPlayerCharacterType((command.Sender as BasePlayerViewModel),  command);
        }
        public virtual void SetObjectStatusWithEffectHandler(SetObjectStatusWithEffectCommand command)
        {
            // Only the command's Argument, an ObjectStatus, is forwarded.
            this.SetObjectStatusWithEffect((command.Sender as BasePlayerViewModel),  command.Argument);
        }
        /// <summary>
        /// Empty hook; BasePlayerController overrides it.
        /// </summary>
        public virtual void SetPlayerCharacterType(BasePlayerViewModel viewModel, SetPlayerCharacterTypeCommand arg)
        {
            
        }
        /// <summary>
        /// Empty hook; BasePlayerController overrides it to forward the status to the view model's
        /// SetObjectStatus command.
        /// </summary>
        public virtual void SetObjectStatusWithEffect(BasePlayerViewModel viewModel, ObjectStatus arg)
        {
            
        }
    }
}
