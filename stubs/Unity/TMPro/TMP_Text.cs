// Stand-in for TextMeshPro: TMPro.TMP_Text. Not Unity's code.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text;
    }
}
