/*
 * Serializable beast with identity and level; displayName reads the identity's asset name, so
 * identity must be set first.
 */
namespace BeastBreaker.Data
{
    using System;

    [Serializable]
    public class BeastData
    {
        public BeastIdentity identity;
        public int level;

        public string displayName => identity.name;

        public BeastData(BeastIdentity identity, int level)
        {
            this.identity = identity;
            this.level = level;
        }
    }
}
