/*
 * Binds the generic scene loader to ChapterScene; both coroutines yield nothing and never call the
 * progress delegate.
 */
namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    public class ChapterSceneLoaderBase : SceneLoader<ChapterScene> {

		protected override IEnumerator LoadScene(ChapterScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(ChapterScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
