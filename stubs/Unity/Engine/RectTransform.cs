// Stand-in for Unity: UnityEngine.RectTransform, the transform of every UI object. Not Unity's code.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
    }
}
