// Stand-in for a Lua interpreter (LuaInterpreter), written from this project's calls: the project only imports the
// namespace and uses nothing from it.

namespace LuaInterpreter
{
    /// <summary>Marker so the imported namespace exists.</summary>
    public static class LuaInterpreterNamespaceMarker
    {
    }
}
