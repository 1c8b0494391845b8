/*
 * Empty settings type tying scene settings to IntroScene.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class IntroSceneSettingsBase : SceneSettings<IntroScene> {
	}
}
