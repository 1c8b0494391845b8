/*
 * Main menu scene adding no behavior beyond MainMenuSceneBase.
 */
namespace Welravia {
    using UnityEngine;
	using DG.Tweening;
	using PixelCrushers.DialogueSystem;

	public class MainMenuScene : MainMenuSceneBase {
	}
}
