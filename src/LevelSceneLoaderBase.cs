/*
 * Binds the generic scene loader to LevelScene; both coroutines yield nothing and never call the
 * progress delegate.
 */
namespace Welravia
{
    using System;
    using System.Collections;
    using uFrame.Kernel;

    public class LevelSceneLoaderBase : SceneLoader<LevelScene> {

		protected override IEnumerator LoadScene(LevelScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(LevelScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
