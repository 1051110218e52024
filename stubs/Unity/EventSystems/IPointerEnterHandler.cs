// Stand-in for Unity: UnityEngine.EventSystems.IPointerEnterHandler. Not Unity's code.
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
