/*
 * Concrete view-model classes for the modal popup, language, quest popup and system message UIs.
 * Each only forwards the event aggregator to its generated base class and adds no members.
 */
using System.Xml.Serialization;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;
using uFrame.Kernel.Serialization;
using uFrame.Json;
using UnityEngine;
using uFrame.Serialization;
using uFrame.Serialization.Surrogates;

namespace Welravia
{
    /// <summary>
    /// Constructed by BaseModalPopupUIControllerBase.CreateEmpty with that controller's
    /// EventAggregator. Members the modal controller sets, such as Header and Button1Callback, are
    /// inherited, since this class declares none.
    /// </summary>
    public class BaseModalPopupUIViewModel : BaseModalPopupUIViewModelBase
    {

        public BaseModalPopupUIViewModel(IEventAggregator aggregator)
            : base(aggregator)
        {
        }



    }

    public class BaseLanguageUIViewModel : BaseLanguageUIViewModelBase
    {

        public BaseLanguageUIViewModel(IEventAggregator aggregator)
            : base(aggregator)
        {
        }



    }

    public class BaseQuestPopupUIViewModel : BaseQuestPopupUIViewModelBase
    {

        public BaseQuestPopupUIViewModel(IEventAggregator aggregator)
            : base(aggregator)
        {
        }



    }

    public class BaseSystemMessageUIViewModel : BaseSystemMessageUIViewModelBase
    {

        public BaseSystemMessageUIViewModel(IEventAggregator aggregator)
            : base(aggregator)
        {
        }



    }
}
