/*
 * Loading-scene loader whose load and unload coroutines end at once without reporting progress, as
 * the base steps do.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class LoadingSceneLoader : LoadingSceneLoaderBase {

		protected override IEnumerator LoadScene(LoadingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(LoadingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
