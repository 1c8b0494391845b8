// Stand-in for Cross Platform Native Plugins (VoxelBusters.NativePlugins), written from this
// project's calls: only the type of a sharing callback's parameter; no member is named.
namespace VoxelBusters.NativePlugins
{
    public enum eShareResult
    {
    }
}
