// Stand-in for Ninject, written from this project's calls: the project only imports the
// namespace and uses nothing from it.

namespace Ninject
{
    /// <summary>Marker so the imported namespace exists.</summary>
    public static class NinjectNamespaceMarker
    {
    }
}
