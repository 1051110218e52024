// Stand-in for Unity: UnityEngine.EventSystems.PointerEventData. Not Unity's code.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}
