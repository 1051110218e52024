/*
 * Serializable expedition: biome, beast, optional quest, clue count, reward, map pin, location and
 * description.
 */
namespace BeastBreaker.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class ExpeditionData
    {
        public BiomeData biome;
        public BeastData beast;
        public QuestData quest;
        public int cluesFound;
        public int renownReward;
        public int pinIndex;
        public Color pinColor;
        public string locationName;
        public string description;

        /// <summary>
        /// Both checks pass when quest is null; otherwise renown 3 against renownRequired 5 fails,
        /// and cluesFound must reach cluesRequired.
        /// </summary>
        public bool HasEnoughRenown(AvatarData avatar) => quest == null || avatar.renownLevel >= quest.renownRequired;

        public bool HasFoundEnoughClues() => quest == null || cluesFound >= quest.cluesRequired;
    }
}
