// Stand-in for UnityEngine.VR.WSA, written from this project's calls: the project only imports
// the namespace and uses nothing from it.

namespace UnityEngine.VR.WSA
{
    /// <summary>Marker so the imported namespace exists.</summary>
    public static class VRWSANamespaceMarker
    {
    }
}
