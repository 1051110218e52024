// Stand-in for Unity: UnityEngine.Random. Not Unity's code.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // The maximum is excluded; an empty range gives its minimum
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }
}
