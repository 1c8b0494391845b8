/*
 * Main menu settings with no members beyond the base.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class MainMenuSceneSettings : MainMenuSceneSettingsBase {
	}
}
