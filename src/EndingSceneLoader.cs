/*
 * Ending loader whose load and unload coroutines end at once without reporting progress, as the
 * base steps do.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class EndingSceneLoader : EndingSceneLoaderBase {

		protected override IEnumerator LoadScene(EndingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(EndingScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
