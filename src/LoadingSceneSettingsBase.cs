/*
 * Empty settings type tying scene settings to LoadingScene.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class LoadingSceneSettingsBase : SceneSettings<LoadingScene> {
	}
}
