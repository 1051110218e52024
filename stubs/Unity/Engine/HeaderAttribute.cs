// Stand-in for Unity: UnityEngine.HeaderAttribute, a heading in the inspector. Not Unity's code.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped here; Unity keeps it in its header field.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }
}
