/*
 * Empty settings type tying scene settings to EndingScene.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class EndingSceneSettingsBase : SceneSettings<EndingScene> {
	}
}
