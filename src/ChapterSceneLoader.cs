/*
 * Chapter loader whose load and unload coroutines both end at once without reporting progress,
 * like the base steps they override.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class ChapterSceneLoader : ChapterSceneLoaderBase {

		protected override IEnumerator LoadScene(ChapterScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(ChapterScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
