/*
 * Intro loader whose load and unload coroutines end at once without reporting progress, as the
 * base steps do.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class IntroSceneLoader : IntroSceneLoaderBase {

		protected override IEnumerator LoadScene(IntroScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(IntroScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
