// Stand-in for Unity: UnityEngine.UI.Selectable, a control that the user can use while interactable. Not Unity's code.
namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }
}
