/*
 * Derives from TutorialUIControllerBase without adding behavior; both the constructor and
 * InitializeTutorialUI just forward to the base class.
 */
using UnityEngine;
using uFrame.Kernel;
using uFrame.MVVM;
using GameDataEditor;

namespace Welravia
{
    public class TutorialUIController : TutorialUIControllerBase
    {   

        public TutorialUIController()
            : base()
        {
        }

        public override void InitializeTutorialUI(TutorialUIViewModel viewModel)
        {
            base.InitializeTutorialUI(viewModel);
        }
    }
}
