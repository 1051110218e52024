/*
 * Serializable data a transition can pass along with the expedition: beast identity and stats,
 * essence type and strength, consumable slots, whether the player started the fight, and stat
 * records.
 */
namespace BeastBreaker.Data
{
    using System;
    using BeastBreaker.Beasts;
    using BeastBreaker.Shared;
    using BeastBreaker.Shared.StatTracking;

    [Serializable]
    public class TrackingData
    {
        public BeastIdentity beastIdentity;
        public BeastStats beastStats;
        public EssenceType essenceType;
        public float essenceStrength;
        public ConsumableData[] consumables;
        public bool didPlayerStartFight;
        public StatData[] stats;
    }
}
