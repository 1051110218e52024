// Stand-in for Unity: UnityEngine.Mathf. Not Unity's code.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Min(int a, int b) => a < b ? a : b;
    }
}
