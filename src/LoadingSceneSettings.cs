/*
 * Loading settings: surrounding scene names, loading type and the next scene's settings.
 */
namespace Welravia
{
    using uFrame.Kernel;

    public class LoadingSceneSettings : LoadingSceneSettingsBase {
		public string prevSceneName;
		public string nextSceneName;
		public LoadingType loadingType;
		public ISceneSettings sceneSettings;
	}
}
