using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UniRx;
using uFrame.Attributes;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;

using System;
using System.Linq;

namespace Welravia
{
    /// <summary>
    /// Base controller of world objects (items, portals, tiles, characters): SetupObject links a
    /// view model to its GameObject, and the SetObjectStatus command sets the object's status.
    /// </summary>
    public class BaseObjectController : Controller {
        
        public override void Initialize (ViewModel viewModel) {
            base.Initialize (viewModel);
            // The cast throws for a view model that is not a BaseObjectViewModel.
            this.InitializeBaseObject((BaseObjectViewModel)viewModel);
        }
        
        public virtual void InitializeBaseObject (BaseObjectViewModel viewModel) {
            viewModel.SetObjectStatus.Action = this.SetObjectStatusHandler;
        }
        
        public virtual void SetObjectStatusHandler (SetObjectStatusCommand command) {
            this.SetObjectStatus(command.Sender as BaseObjectViewModel, command.Argument);
        }
        
        /// <summary>
        /// Called by the object's view once it is bound. The view model takes the GameObject's
        /// name, which is the actor name the subclasses look up in the dialogue database.
        /// </summary>
        public virtual void SetupObject (BaseObjectViewModel baseObject, GameObject go) {
            if (go != null)
            {
                baseObject.Name = go.name;
            }
        }
        
        public virtual void SetObjectStatus (BaseObjectViewModel baseObject, ObjectStatus status) {
            baseObject.ObjectStatus = status;
        }
    }
}
