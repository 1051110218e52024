// Stand-in for Unity: UnityEngine.EventSystems.IPointerExitHandler. Not Unity's code.
namespace UnityEngine.EventSystems
{
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
