/*
 * Chapter scene settings holding a single public string key.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class ChapterSceneSettings : ChapterSceneSettingsBase {

		public string gdeChapterDirectionKey;
	}
}
