/*
 * Biome asset: beast level cap, locations, beast entries and skipTracking; locationCount is stored
 * apart from locationNames.
 */
namespace BeastBreaker.Data
{
    using UnityEngine;

    public class BiomeData : ScriptableObject
    {
        public int maxBeastLevel;
        public int locationCount;
        public string[] locationNames;
        public BiomeBeastData[] beasts;
        public bool skipTracking;
    }
}
