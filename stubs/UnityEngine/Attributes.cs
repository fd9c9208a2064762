// Stand-in for UnityEngine attributes (Unity engine): markers only; SerializeField also tells AddComponent which private fields a scene fills; RequireComponent makes AddComponent add the required one first.
using System;

namespace UnityEngine
{
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
