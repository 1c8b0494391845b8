/*
 * Empty settings type tying scene settings to MainMenuScene.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class MainMenuSceneSettingsBase : SceneSettings<MainMenuScene> {
	}
}
