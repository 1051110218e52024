// Stand-in for Unity: UnityEngine.UI.Button. Not Unity's code.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
