using uFrame.Kernel;
using uFrame.MVVM;
using UniRx;
using PixelCrushers.DialogueSystem;

namespace Welravia
{
    /// <summary>
    /// Carries out SceneTransitionCommand: unloads UnloadSceneName, loads LoadSceneName with
    /// SceneSettings as that scene's settings, and records the loaded scene in the Lua variable
    /// CurSceneName.
    /// </summary>
    public class SceneTransitionService : SystemServiceMonoBehavior
    {
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<SceneTransitionCommand>().Subscribe(Transition).DisposeWith(this);
        }

        private void Transition(SceneTransitionCommand command)
        {
            if (!string.IsNullOrEmpty(command.UnloadSceneName))
                uFrameKernel.Instance.UnloadScene(command.UnloadSceneName);
            DialogueLua.SetVariable("CurSceneName", command.LoadSceneName);
            uFrameKernel.Instance.LoadScene(command.LoadSceneName, command.SceneSettings);
        }
    }
}
