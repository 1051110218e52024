/*
 * Serializable table giving start + step × x; start 10, step 5, x 3 gives 25.
 */
namespace BeastBreaker.Data
{
    using System;

    [Serializable]
    public class LinearTable
    {
        public int start;
        public int step;

        public int GetValue(int x) => start + step * x;
    }
}
