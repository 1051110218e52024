// Stand-in for Unity: UnityEngine.SerializeField, marks a private field that Unity saves and copies. Not Unity's code.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
