// Stand-in for Strange IoC (Strangeio.Framework), written from this project's calls: the project only imports the
// namespace and uses nothing from it.

namespace Strangeio.Framework
{
    /// <summary>Marker so the imported namespace exists.</summary>
    public static class StrangeioFrameworkNamespaceMarker
    {
    }
}
