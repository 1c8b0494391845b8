namespace Welravia
{
	using System;
	using System.Collections;
    using uFrame.Kernel;

    /// <summary>
    /// Level loader used by the kernel; both steps finish immediately. Loading shows the field that
    /// LevelScene.Awake hid, so the kernel binds the world objects under it.
    /// </summary>
    public class LevelSceneLoader : LevelSceneLoaderBase {

		protected override IEnumerator LoadScene(LevelScene scene, Action<float, string> progressDelegate) {
			if (scene.levelField != null)
				scene.levelField.SetActive(true);
			yield break;
		}
		
		protected override IEnumerator UnloadScene(LevelScene scene, Action<float, string> progressDelegate) {
			yield break;
		}
	}
}
