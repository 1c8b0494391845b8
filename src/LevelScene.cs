/*
 * Level scene that records its names, tags itself "LevelScene" and hides the object named Field on
 * Awake.
 */
namespace Welravia {
	using UnityEngine;

	public class LevelScene : LevelSceneBase {

		[System.NonSerialized]
		public string sceneName;

		[System.NonSerialized]
		public string levelName;

		[System.NonSerialized]
		public GameObject levelField;


		void Awake() {
			sceneName = 	gameObject.scene.name;
			// The level name is the second underscore-separated part: "Level_Forest_A" gives
			// "Forest"; a name with no underscore throws.
			levelName = 	gameObject.scene.name.Split('_')[1];
			levelField = 	GameObject.Find("Field");

			if (!CompareTag("LevelScene"))
				tag = 		"LevelScene";

			if (levelField != null)
				levelField.SetActive(false);
			else
				Debug.LogError("Should not occur!!. Make sure field exist.");
		}
	}
}
