/*
 * Binds the generic scene loader to LoadingScene; both coroutines yield nothing and never call the
 * progress delegate.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class LoadingSceneLoaderBase : SceneLoader<LoadingScene> {

        protected override IEnumerator LoadScene(LoadingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(LoadingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
