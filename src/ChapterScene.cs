/*
 * Ensures the scene's own GameObject is tagged "ChapterScene" on Awake.
 */
namespace Welravia {
	using UnityEngine;
	using DG.Tweening;

	public class ChapterScene : ChapterSceneBase {

		void Awake() {
			if (!CompareTag("ChapterScene"))
				tag = "ChapterScene";
		}
	}
}
