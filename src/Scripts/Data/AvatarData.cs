/*
 * Serializable avatar state: companion slots, renown, companion lists, equipment, biomes and
 * available expeditions. Every list and the equipment start empty rather than null, so fresh data
 * reads without null checks.
 */
namespace BeastBreaker.Data
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class AvatarData
    {
        public int companionSlots;
        public int renownLevel;
        public List<CompanionData> selectedCompanions = new List<CompanionData>();
        public List<CompanionData> unlockedCompanions = new List<CompanionData>();
        public AvatarEquipmentData equipment = new AvatarEquipmentData();
        public List<BiomeData> currentBiomes = new List<BiomeData>();
        public List<BiomeData> pastBiomes = new List<BiomeData>();
        public List<ExpeditionData> availableExpeditions = new List<ExpeditionData>();
    }
}
