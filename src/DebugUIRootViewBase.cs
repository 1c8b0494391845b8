/*
 * Connects a debug root view to its view model. Bind wires each serialized Unity UI button to the
 * matching view model command and mirrors the view model's Collections into child views, and each
 * binding can be turned off through its public _Bind flag. The Execute methods raise the same
 * commands from code: they set the view model as Sender, then push the command through OnNext.
 * Everything reads the view model through DebugUIRoot, which casts ViewModelObject, so a
 * DebugUIRootViewModel must be assigned before Bind or any Execute call. The two attribute classes
 * carry the group names that pair each serialized field with its bind flag.
 */
namespace Welravia
{
    
using System;
    
using UnityEngine.UI;
    
using UnityEngine;
    
using UnityEngine.Serialization;
    
using uFrame.MVVM.Bindings;
    
using uFrame.MVVM.ViewModels;
    
using uFrame.MVVM.Views;

    
/// <summary>
    /// Binds the debug UI root's buttons and collection to its view model.
    /// </summary>
    public class DebugUIRootViewBase : ViewBase
    {
        
#region Fields
        /// <summary>
        /// Unity loads values saved under the older field name into this field, so scenes saved
        /// with either spelling keep their button reference. UFGroup gives it the same group name
        /// as the _BindSelectLuaConsole toggle.
        /// </summary>
        [FormerlySerializedAs("_SelectLuaConsolebutton")]
        [HideInInspector]
        [SerializeField]
        [uFrame.MVVM.Attributes.UFGroup("SelectLuaConsole")]
        
        
        
        protected UnityEngine.UI.Button _SelectLuaConsoleButton;
        [HideInInspector]
        [SerializeField]
        [uFrame.MVVM.Attributes.UFGroup("SelectSequenceConsole")]
        [FormerlySerializedAs("_SelectSequenceConsolebutton")]
        
        
        
        protected UnityEngine.UI.Button _SelectSequenceConsoleButton;
        [HideInInspector]
        [SerializeField]
        [uFrame.MVVM.Attributes.UFGroup("SelectConvenience")]
        [FormerlySerializedAs("_SelectConveniencebutton")]
        
        
        
        protected UnityEngine.UI.Button _SelectConvenienceButton;
        [HideInInspector]
        [SerializeField]
        [uFrame.MVVM.Attributes.UFGroup("SelectDashBoard")]
        [FormerlySerializedAs("_SelectDashBoardbutton")]
        
        
        
        protected UnityEngine.UI.Button _SelectDashBoardButton;
        [HideInInspector]
        [SerializeField]
        [FormerlySerializedAs("_SelectDatabutton")]
        [uFrame.MVVM.Attributes.UFGroup("SelectData")]
        
        
        
        protected UnityEngine.UI.Button _SelectDataButton;
        [HideInInspector]
        [SerializeField]
        [FormerlySerializedAs("_SelectDialoguebutton")]
        [uFrame.MVVM.Attributes.UFGroup("SelectDialogue")]
        
        
        
        protected UnityEngine.UI.Button _SelectDialogueButton;
        [HideInInspector]
        [SerializeField]
        [uFrame.MVVM.Attributes.UFGroup("SelectLevelSelection")]
        [FormerlySerializedAs("_SelectLevelSelectionbutton")]
        
        
        
        protected UnityEngine.UI.Button _SelectLevelSelectionButton;
        /// <summary>
        /// The bind flags default to true. When one is false, Bind skips that button, and clicks on
        /// it no longer reach the view model.
        /// </summary>
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectLuaConsole")]
        [HideInInspector]
        public bool _BindSelectLuaConsole = true;
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectSequenceConsole")]
        [HideInInspector]
        public bool _BindSelectSequenceConsole = true;
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectConvenience")]
        [HideInInspector]
        public bool _BindSelectConvenience = true;
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectDashBoard")]
        [HideInInspector]
        public bool _BindSelectDashBoard = true;
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectData")]
        [HideInInspector]
        public bool _BindSelectData = true;
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectDialogue")]
        [HideInInspector]
        public bool _BindSelectDialogue = true;
        /// <summary>
        /// This value is only forwarded as the last argument of BindToViewCollection in Bind.
        /// </summary>
        [uFrame.MVVM.Attributes.UFGroup("Collections")]
        [FormerlySerializedAs("_CollectionsviewFirst")]
        [HideInInspector]
        [SerializeField]
        protected bool _CollectionsViewFirst;
        [uFrame.MVVM.Attributes.UFToggleGroup("Collections")]
        [HideInInspector]
        public bool _BindCollections = true;
        /// <summary>
        /// This transform is passed to BindToViewCollection together with the view-creation
        /// callbacks.
        /// </summary>
        [uFrame.MVVM.Attributes.UFGroup("Collections")]
        [FormerlySerializedAs("_Collectionsparent")]
        [HideInInspector]
        [SerializeField]
        protected Transform _CollectionsParent;
        /// <summary>
        /// This flag is declared apart from the other button flags, and Bind checks it last, after
        /// the collection binding.
        /// </summary>
        [uFrame.MVVM.Attributes.UFToggleGroup("SelectLevelSelection")]
        [HideInInspector]
        public bool _BindSelectLevelSelection = true;
        
#endregion
        
#region Properties
        /// <summary>
        /// Returns the base identifier unchanged. The property is not sealed, so a subclass can
        /// override it again.
        /// </summary>
        public override string DefaultIdentifier
        {
            
get
            {
                return base.DefaultIdentifier;
            }
        }

#endregion
        
#region Constructors
        public DebugUIRootViewBase()
        {
        }

#endregion
        
#region Methods
        public override Type ViewModelType
        {
            
get
            {
                // Reports DebugUIRootViewModel as the type of view model this view expects.
                return typeof(global::Welravia.DebugUIRootViewModel);
            }
        }
        
        public DebugUIRootViewModel DebugUIRoot
        {
            
get
            {
                // A view model of another type throws InvalidCastException here. A null view model
                // yields null, and the caller then fails when it reads a command.
                return ((DebugUIRootViewModel)(ViewModelObject));
            }
        }

        protected override void InitializeViewModel(uFrame.MVVM.ViewModels.ViewModel model)
        {
            // Only delegates to the base. A subclass can override it to set up the model before
            // binding.
            base.InitializeViewModel(model);
        }
        
        public override void Bind()
        {
            // The base binding runs before any of the bindings below.
            base.Bind();
            // Each block is independent, so turning off one flag leaves the others bound. The
            // order is six buttons, then the collection, then the level-selection button.
            if (_BindSelectLuaConsole)
            {
                this.BindButtonToCommand(_SelectLuaConsoleButton, DebugUIRoot.SelectLuaConsole);
            }
            if (_BindSelectSequenceConsole)
            {
                this.BindButtonToCommand(_SelectSequenceConsoleButton, DebugUIRoot.SelectSequenceConsole);
            }
            if (_BindSelectConvenience)
            {
                this.BindButtonToCommand(_SelectConvenienceButton, DebugUIRoot.SelectConvenience);
            }
            if (_BindSelectDashBoard)
            {
                this.BindButtonToCommand(_SelectDashBoardButton, DebugUIRoot.SelectDashBoard);
            }
            if (_BindSelectData)
            {
                this.BindButtonToCommand(_SelectDataButton, DebugUIRoot.SelectData);
            }
            if (_BindSelectDialogue)
            {
                this.BindButtonToCommand(_SelectDialogueButton, DebugUIRoot.SelectDialogue);
            }
            if (_BindCollections)
            {
                // The three callbacks are passed as virtual method groups, so overrides in a
                // subclass are the ones the collection binding calls.
                this.BindToViewCollection(DebugUIRoot.Collections, CollectionsCreateView, CollectionsAdded, CollectionsRemoved, _CollectionsParent, _CollectionsViewFirst);
            }
            if (_BindSelectLevelSelection)
            {
                this.BindButtonToCommand(_SelectLevelSelectionButton, DebugUIRoot.SelectLevelSelection);
            }
        }
        
        public virtual uFrame.MVVM.Views.ViewBase CollectionsCreateView(uFrame.MVVM.ViewModels.ViewModel viewModel)
        {
            // By default, each view model in Collections gets its view from InstantiateView.
            // Override this to build a different view per item.
            return InstantiateView(viewModel);
        }

        /// <summary>
        /// Empty hook, called with each view that the collection binding adds.
        /// </summary>
        public virtual void CollectionsAdded(uFrame.MVVM.Views.ViewBase view)
        {
        }

        /// <summary>
        /// Empty hook, called with each view that the collection binding removes.
        /// </summary>
        public virtual void CollectionsRemoved(uFrame.MVVM.Views.ViewBase view)
        {
        }

        
/// <summary>
/// The parameterless overloads build a fresh command each time, set the view model as Sender, and
/// push the command through OnNext, just as a bound button click would.
/// </summary>
public virtual void ExecuteSelectLuaConsole()
        {
            var command = new SelectLuaConsoleCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectLuaConsole.OnNext(command);
        }

        public virtual void ExecuteSelectSequenceConsole()
        {
            var command = new SelectSequenceConsoleCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectSequenceConsole.OnNext(command);
        }

        public virtual void ExecuteSelectConvenience()
        {
            var command = new SelectConvenienceCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectConvenience.OnNext(command);
        }

        public virtual void ExecuteSelectDashBoard()
        {
            var command = new SelectDashBoardCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectDashBoard.OnNext(command);
        }

        public virtual void ExecuteSelectData()
        {
            var command = new SelectDataCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectData.OnNext(command);
        }

        public virtual void ExecuteSelectDialogue()
        {
            var command = new SelectDialogueCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectDialogue.OnNext(command);
        }

        public virtual void ExecuteSelectLevelSelection()
        {
            var command = new SelectLevelSelectionCommand();
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectLevelSelection.OnNext(command);
        }

        /// <summary>
        /// The overloads that take a command reuse the caller's instance, so any Sender already set
        /// on it is overwritten with this view's model before OnNext. A null command throws
        /// NullReferenceException at the assignment.
        /// </summary>
        public virtual void ExecuteSelectLuaConsole(SelectLuaConsoleCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectLuaConsole.OnNext(command);
        }
        
        public virtual void ExecuteSelectSequenceConsole(SelectSequenceConsoleCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectSequenceConsole.OnNext(command);
        }
        
        public virtual void ExecuteSelectConvenience(SelectConvenienceCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectConvenience.OnNext(command);
        }
        
        public virtual void ExecuteSelectDashBoard(SelectDashBoardCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectDashBoard.OnNext(command);
        }
        
        public virtual void ExecuteSelectData(SelectDataCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectData.OnNext(command);
        }
        
        public virtual void ExecuteSelectDialogue(SelectDialogueCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectDialogue.OnNext(command);
        }
        
        public virtual void ExecuteSelectLevelSelection(SelectLevelSelectionCommand command)
        {
            command.Sender = DebugUIRoot;
            DebugUIRoot.SelectLevelSelection.OnNext(command);
        }
#endregion
    }
}
namespace uFrame.MVVM.Attributes
{
    using System;
    
    /// <summary>
    /// Used for setting the toggle group name for view bindings.
    /// </summary>
    public class UFToggleGroup : Attribute
    {
        
        /// <summary>
        /// Stores the name that pairs a bind-flag field with the fields that carry the same UFGroup
        /// name.
        /// </summary>
        public UFToggleGroup(string name)
        {
            Name = name;
        }
        
        /// <summary>
        /// Has a public setter, so code can change the name after construction.
        /// </summary>
        public string Name { get; set; }
    }
}
namespace uFrame.MVVM.Attributes
{
    using System;
    
    /// <summary>
    /// Used for setting the group name for view model properties.
    /// </summary>
    public class UFGroup : Attribute
    {
        
        /// <summary>
        /// Stores the name that groups related serialized fields, such as _CollectionsViewFirst and
        /// _CollectionsParent under Collections.
        /// </summary>
        public UFGroup(string name)
        {
            Name = name;
        }
        
        /// <summary>
        /// Has a public setter, so code can change the name after construction.
        /// </summary>
        public string Name { get; set; }
    }
}
