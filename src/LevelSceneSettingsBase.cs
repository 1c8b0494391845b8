/*
 * Empty settings type tying scene settings to LevelScene.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class LevelSceneSettingsBase : SceneSettings<LevelScene> {
	}
}
