/*
 * Empty settings type tying scene settings to ChapterScene.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class ChapterSceneSettingsBase : SceneSettings<ChapterScene> {
	}
}
