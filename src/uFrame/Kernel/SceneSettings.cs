/*
 * Empty generic settings base tying ISceneSettings to one scene type T.
 */
namespace uFrame.Kernel {
    public class SceneSettings<T> : ISceneSettings where T : IScene
    {
    }
}
