/*
 * Serializable pair of a beast identity and its level, both set through the constructor.
 */
namespace BeastBreaker.Beasts
{
    using System;
    using BeastBreaker.Data;

    [Serializable]
    public class BeastStats
    {
        public BeastIdentity identity;
        public int level;

        public BeastStats(BeastIdentity identity, int level)
        {
            this.identity = identity;
            this.level = level;
        }
    }
}
