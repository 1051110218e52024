// Stand-in for Unity: UnityEngine.ScriptableObject, a data asset. Not Unity's code.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => Activator.CreateInstance<T>();
    }
}
