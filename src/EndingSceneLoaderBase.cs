/*
 * Binds the generic scene loader to EndingScene; both coroutines yield nothing and never call the
 * progress delegate.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class EndingSceneLoaderBase : SceneLoader<EndingScene> {

		protected override IEnumerator LoadScene(EndingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(EndingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
