/*
 * Two parameterless command types that QuestJournalViewModelBase pushes through its
 * LoadQuestJournalItems and SetQuestJournalItemSaveData signals; neither carries data of its own.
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
    public  class LoadQuestJournalItemsCommand : ViewModelCommand
    {
        public LoadQuestJournalItemsCommand()
        {
        }
    }
    
    public  class SetQuestJournalItemSaveDataCommand : ViewModelCommand
    {
        public SetQuestJournalItemSaveDataCommand()
        {
        }
    }
}
