/*
 * Connects a quest log view to GameHUDUIViewModel rather than to a quest-specific model, and
 * declares no serialized properties or bindings of its own. Its overrides only defer to the base
 * class. Its one action publishes a ShowDirectly command on the view model's stream, with the view
 * model set as Sender.
 */
using UnityEngine;
using System;
using UniRx;
using UnityEngine.Serialization;
using uFrame.MVVM;
using uFrame.MVVM.ViewModels;
using uFrame.MVVM.Services;
using uFrame.MVVM.Bindings;


namespace Welravia
{
    public class QuestLogUIViewBase : BaseUIView
    {

        public override string DefaultIdentifier
        {
            get
            {
                return base.DefaultIdentifier;
            }
        }
        public override Type ViewModelType
        {
            get
            {
                return typeof (GameHUDUIViewModel );
            }
        }
        public GameHUDUIViewModel GameHUDUI
        {
            get
            {
                return (GameHUDUIViewModel)ViewModelObject;
            }
        }
        protected override void InitializeViewModel(ViewModel model)
        {
            base.InitializeViewModel(model);
        }
        public override void Bind()
        {
            base.Bind();
        }
        /// <summary>
        /// Creates a new command; the overload below reuses a supplied command but still replaces
        /// its Sender.
        /// </summary>
        public virtual void ExecuteShowDirectly ()
        {
            var command = new ShowDirectlyCommand();
            command.Sender = GameHUDUI;
            GameHUDUI.ShowDirectly.OnNext(command);
        }
        public virtual void ExecuteShowDirectly (ShowDirectlyCommand command)
        {
            command.Sender = GameHUDUI;
            GameHUDUI.ShowDirectly.OnNext(command);
        }
    }
}
