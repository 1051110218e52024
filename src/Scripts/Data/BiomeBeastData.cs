/*
 * One beast entry of a biome: a weight and minimum renown level, then an identity with its own
 * weight for each of shard, growth, forge and arcane.
 */
namespace BeastBreaker.Data
{
    using System;

    [Serializable]
    public class BiomeBeastData
    {
        public int minRenownLevel;
        public int weight;

        public BeastIdentity shardIdentity;
        public int shardWeight;
        public BeastIdentity growthIdentity;
        public int growthWeight;
        public BeastIdentity forgeIdentity;
        public int forgeWeight;
        public BeastIdentity arcaneIdentity;
        public int arcaneWeight;
    }
}
