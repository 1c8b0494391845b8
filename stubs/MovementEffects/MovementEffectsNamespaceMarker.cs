// Stand-in for More Effective Coroutines (MovementEffects), written from this project's calls: the project only imports the
// namespace and uses nothing from it.

namespace MovementEffects
{
    /// <summary>Marker so the imported namespace exists.</summary>
    public static class MovementEffectsNamespaceMarker
    {
    }
}
