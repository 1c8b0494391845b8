/*
 * Base level scene: names its default kernel scene and exposes stored settings as
 * LevelSceneSettings, or null if another type.
 */
namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;


    public class LevelSceneBase : Scene {
        public override string DefaultKernelScene
        {
            get
            {
                return "WelraviaKernelScene";
            }
        }
        
        public virtual LevelSceneSettings Settings
        {
            get { return _SettingsObject as LevelSceneSettings; }
            set { _SettingsObject = value; }
        }
    }
}
