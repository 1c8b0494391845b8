/*
 * Binds the generic scene loader to IntroScene; both coroutines yield nothing and never call the
 * progress delegate.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class IntroSceneLoaderBase : SceneLoader<IntroScene> {

		protected override IEnumerator LoadScene(IntroScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(IntroScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
