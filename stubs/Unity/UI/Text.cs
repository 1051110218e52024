// Stand-in for Unity: UnityEngine.UI.Text. Not Unity's code.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
