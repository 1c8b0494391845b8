namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    /// <summary>
    /// Level loader used by the kernel; both steps finish immediately.
    /// </summary>
    public class LevelSceneLoader : LevelSceneLoaderBase {

		protected override IEnumerator LoadScene(LevelScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
		
		protected override IEnumerator UnloadScene(LevelScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
