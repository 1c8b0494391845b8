/*
 * Level settings: adjacent scene names, a parameter string, player character, spawn name and
 * position, and a main-menu entry flag.
 */
namespace Welravia
{
    using uFrame.Kernel;
    using UnityEngine;

    public class LevelSceneSettings : LevelSceneSettingsBase {

		public string prevSceneName;
		public string nextSceneName;
		public string sceneParameter;
		public FellowName playerCharacterType;
		public string playerPosName;
		public Vector3 playerPos;

		public bool isFromMainMenu;
	}
}
