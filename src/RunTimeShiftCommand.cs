/*
 * Command sent through TimelineUIViewModelBase's RunTimeShift signal, carrying a QuestMainName
 * string as its only payload; the name is null until a caller sets it.
 */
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
    public  class RunTimeShiftCommand : ViewModelCommand
    {
        
        private string _QuestMainName;
        
        public RunTimeShiftCommand()
        {
        }
        
        public string QuestMainName
        {
            get
            {
                return this._QuestMainName;
            }
            set
            {
                this._QuestMainName = value;
            }
        }
    }
}
