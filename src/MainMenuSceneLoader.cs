/*
 * Main menu loader whose load and unload coroutines end at once without reporting progress, as the
 * base steps do.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class MainMenuSceneLoader : MainMenuSceneLoaderBase {

		protected override IEnumerator LoadScene(MainMenuScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(MainMenuScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
