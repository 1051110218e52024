// Stand-in for Unity: UnityEngine.UI.Image, drawn in its colour. Not Unity's code.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
    }
}
