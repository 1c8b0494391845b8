/*
 * Ensures the scene's own GameObject is tagged "EndingScene" on Awake.
 */
namespace Welravia {
	using UnityEngine;
	using DG.Tweening;

	public class EndingScene : EndingSceneBase {

		void Awake() {
			if (!CompareTag("EndingScene"))
				tag = "EndingScene";
		}
	}
}
