// Stand-in for UnityEngine (inspector attributes), written from this project's calls.
using System;

namespace UnityEngine
{
    /// <summary>Marks a non-public field as saved with the scene; no effect here.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>Hides a field from the inspector; no effect here.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.Serialization
{
    /// <summary>Names the field's earlier name, so data saved under it still loads; no effect here.</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName)
        {
        }
    }
}
