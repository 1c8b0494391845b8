/*
 * Ending scene settings with no members beyond the base.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class EndingSceneSettings : EndingSceneSettingsBase {
	}
}
