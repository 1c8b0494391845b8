/*
 * Holds the timeline popup's state: the quest main name of the current player indicator,
 * dictionaries of chapter and quest nodes keyed by string, and a RunTimeShift signal. Bind creates
 * the signal and all three property wrappers, so every accessor, Execute, Read and Write depend on
 * it having run. Execute pushes a caller-built RunTimeShiftCommand into the signal, where
 * TimelineUIControllerBase's handler picks it up. Read and Write persist only the indicator name.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.Attributes;
using uFrame.MVVM.ViewModels;


namespace Welravia
{
    public  class TimelineUIViewModelBase : BasePopupUIViewModel
    {
        
        private P<string> _CurPlayerIndicatorQuestMainNameProperty;
        
        /// <summary>
        /// Neither node dictionary is serialized by Read or Write, so a read leaves them holding
        /// whatever values they already had.
        /// </summary>
        private P<System.Collections.Generic.Dictionary<string, ChapterNode>> _ChapterNodeDictProperty;
        
        private P<System.Collections.Generic.Dictionary<string, QuestNode>> _QuestNodeDictProperty;
        
        private Signal<RunTimeShiftCommand> _RunTimeShift;
        
        public TimelineUIViewModelBase(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }
        
        public virtual P<string> CurPlayerIndicatorQuestMainNameProperty
        {
            get
            {
                return this._CurPlayerIndicatorQuestMainNameProperty;
            }
            set
            {
                this._CurPlayerIndicatorQuestMainNameProperty = value;
            }
        }
        
        public virtual P<System.Collections.Generic.Dictionary<string, ChapterNode>> ChapterNodeDictProperty
        {
            get
            {
                return this._ChapterNodeDictProperty;
            }
            set
            {
                this._ChapterNodeDictProperty = value;
            }
        }
        
        public virtual P<System.Collections.Generic.Dictionary<string, QuestNode>> QuestNodeDictProperty
        {
            get
            {
                return this._QuestNodeDictProperty;
            }
            set
            {
                this._QuestNodeDictProperty = value;
            }
        }
        
        /// <summary>
        /// Reads through the wrapper, so it throws NullReferenceException before Bind.
        /// </summary>
        public virtual string CurPlayerIndicatorQuestMainName
        {
            get
            {
                return this.CurPlayerIndicatorQuestMainNameProperty.Value;
            }
            set
            {
                this.CurPlayerIndicatorQuestMainNameProperty.Value = value;
            }
        }
        
        public virtual System.Collections.Generic.Dictionary<string, ChapterNode> ChapterNodeDict
        {
            get
            {
                return this.ChapterNodeDictProperty.Value;
            }
            set
            {
                this.ChapterNodeDictProperty.Value = value;
            }
        }
        
        public virtual System.Collections.Generic.Dictionary<string, QuestNode> QuestNodeDict
        {
            get
            {
                return this.QuestNodeDictProperty.Value;
            }
            set
            {
                this.QuestNodeDictProperty.Value = value;
            }
        }
        
        /// <summary>
        /// The Action that TimelineUIControllerBase assigns to this signal is what receives
        /// RunTimeShift commands.
        /// </summary>
        public virtual Signal<RunTimeShiftCommand> RunTimeShift
        {
            get
            {
                return this._RunTimeShift;
            }
            set
            {
                this._RunTimeShift = value;
            }
        }
        
        /// <summary>
        /// The signal is created with this view model as owner, and each property wrapper is named;
        /// only CurPlayerIndicatorQuestMainName's name is also a serialization key.
        /// </summary>
        public override void Bind()
        {
            base.Bind();
            this.RunTimeShift = new Signal<RunTimeShiftCommand>(this);
            this._CurPlayerIndicatorQuestMainNameProperty = new P<string>(this, "CurPlayerIndicatorQuestMainName");
            this._ChapterNodeDictProperty = new P<System.Collections.Generic.Dictionary<string, ChapterNode>>(this, "ChapterNodeDict");
            this._QuestNodeDictProperty = new P<System.Collections.Generic.Dictionary<string, QuestNode>>(this, "QuestNodeDict");
        }
        
        /// <summary>
        /// The argument goes out unchanged, so QuestMainName must be set by the caller beforehand.
        /// </summary>
        public virtual void Execute(RunTimeShiftCommand argument)
        {
            this.RunTimeShift.OnNext(argument);
        }
        
        /// <summary>
        /// Restores base state first, then the indicator name under the key Write uses.
        /// </summary>
        public override void Read(uFrame.Kernel.Serialization.ISerializerStream stream)
        {
            base.Read(stream);
            this.CurPlayerIndicatorQuestMainName = stream.DeserializeString("CurPlayerIndicatorQuestMainName");
        }
        
        public override void Write(uFrame.Kernel.Serialization.ISerializerStream stream)
        {
            base.Write(stream);
            stream.SerializeString("CurPlayerIndicatorQuestMainName", this.CurPlayerIndicatorQuestMainName);
        }
        
        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list)
        {
            base.FillCommands(list);
            // RunTimeShift is the only command and declares RunTimeShiftCommand as its parameter
            // type, matching Execute.
            list.Add(new ViewModelCommandInfo("RunTimeShift", RunTimeShift){ParameterType = typeof(RunTimeShiftCommand)});
        }
        
        /// <summary>
        /// All three properties are registered with every flag false, in field order.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._CurPlayerIndicatorQuestMainNameProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._ChapterNodeDictProperty, false, false, false, false));
            list.Add(new ViewModelPropertyInfo(this._QuestNodeDictProperty, false, false, false, false));
        }
    }
}
