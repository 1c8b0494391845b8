/*
 * Ensures the scene's own GameObject is tagged "LoadingScene" on Awake.
 */
namespace Welravia {
	using UnityEngine;
	
	public class LoadingScene : LoadingSceneBase {

		void Awake() {
			if (!CompareTag("LoadingScene"))
				tag = "LoadingScene";
		}
	}
}
