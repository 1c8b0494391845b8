/*
 * Binds the generic scene loader to MainMenuScene; both coroutines yield nothing and never call
 * the progress delegate.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class MainMenuSceneLoaderBase : SceneLoader<MainMenuScene> {

		protected override IEnumerator LoadScene(MainMenuScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(MainMenuScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
