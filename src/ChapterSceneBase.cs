/*
 * Base chapter scene: names its default kernel scene and exposes the stored settings object as
 * ChapterSceneSettings, or null if it is another type.
 */
namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;


    public class ChapterSceneBase : Scene {
        public override string DefaultKernelScene
        {
            get
            {
                return "WelraviaKernelScene";
            }
        }
        
        public virtual ChapterSceneSettings Settings
        {
            get { return _SettingsObject as ChapterSceneSettings; }
            set { _SettingsObject = value; }
        }
    }
}
