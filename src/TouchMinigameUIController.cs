/*
 * Derives from TouchMinigameUIControllerBase and adds no behavior: the constructor and
 * InitializeTouchMinigameUI only pass through to the base.
 */
using uFrame.MVVM;
using UnityEngine;

namespace Welravia
{
    public class TouchMinigameUIController : TouchMinigameUIControllerBase
    {
        public TouchMinigameUIController()
            : base()
        {
        }

        public override void InitializeTouchMinigameUI(TouchMinigameUIViewModel viewModel)
        {
            base.InitializeTouchMinigameUI(viewModel);
        }
    }
}
