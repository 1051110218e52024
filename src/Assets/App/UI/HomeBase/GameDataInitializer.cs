/*
 * Seeds the avatar's starting data when none exists, and rebuilds the list of available
 * expeditions on every Start. A new game takes its companion slots, companions, equipment, weapons
 * and biomes from the inspector fields. Each current biome then yields a normal and a challenging
 * expedition, and each past biome yields one at that biome's maximum beast level. Every expedition
 * gets a weighted beast allowed at the avatar's renown, a level from a table, an unused pin in its
 * biome, a random color and a location name.
 */
using System.Collections.Generic;
using System.Linq;
using BeastBreaker.Data;
using Vo;
using UnityEngine;
using BeastBreaker.Data.Equipment;
using Random = UnityEngine.Random;

namespace BeastBreaker.UI
{
    public class GameDataInitializer : MonoBehaviour
    {
        [Header("Equipment")]
        [SerializeField] private Equipment[] availableEquipment;
        [SerializeField] private WeaponType[] unlockedWeapons;
                
        [Header("Companions")]
        [SerializeField] private int unlockedSlots;
        [SerializeField] private CompanionData[] selectedCompanions;
        [SerializeField] private CompanionData[] unlockedCompanions;

        [Header("Expeditions")]
        [SerializeField] private LinearTable beastLevelTable;
        [SerializeField] private LinearTable renownRewardTable;
        [SerializeField] private BiomeData[] currentBiomes;
        [SerializeField] private BiomeData[] pastBiomes;
        
        private void Start()
        {
            // Setup runs only when there is no avatar, so existing progress is kept; the
            // expeditions below are rebuilt either way.
            if (GlobalGameData.I.avatarData == null)
            {
                GlobalGameData.I.NewGame();
                GlobalGameData.I.avatarData.companionSlots = unlockedSlots;
                            
                GlobalGameData.I.avatarData.selectedCompanions.AddRange(selectedCompanions);
                GlobalGameData.I.avatarData.unlockedCompanions.AddRange(unlockedCompanions);

                foreach (var equipment in availableEquipment)
                {
                    GlobalGameData.I.avatarData.equipment.AddToInventory(equipment);
                }

                foreach (var weaponType in unlockedWeapons)
                {
                    GlobalGameData.I.avatarData.equipment.unlockedWeapons.Add(weaponType);
                }
                
                GlobalGameData.I.avatarData.currentBiomes.AddRange(currentBiomes);
                GlobalGameData.I.avatarData.pastBiomes.AddRange(pastBiomes);
            }

            // Cleared first because pin selection checks the expeditions already listed; old ones
            // would block their pins and pile up.
            GlobalGameData.I.avatarData.availableExpeditions.Clear();
            
            foreach (var biomeData in GlobalGameData.I.avatarData.currentBiomes)
            {
                var expedition = GenerateExpedition(biomeData, false);
                if (expedition == null)
                {
                    // When no beast qualifies for a biome, its challenging expedition is skipped
                    // as well.
                    continue;
                }
                GlobalGameData.I.avatarData.availableExpeditions.Add(expedition);

                expedition = GenerateExpedition(biomeData, true);
                if (expedition == null)
                {
                    continue;
                }
                GlobalGameData.I.avatarData.availableExpeditions.Add(expedition);
            }
            
            foreach (var biomeData in GlobalGameData.I.avatarData.pastBiomes)
            {
                // The level override makes past biomes skip the renown table and the challenging
                // bonus.
                var expedition = GenerateExpedition(biomeData, false, biomeData.maxBeastLevel);
                if (expedition == null)
                {
                    continue;
                }
                GlobalGameData.I.avatarData.availableExpeditions.Add(expedition);
            }
        }
        
        private ExpeditionData GenerateExpedition(BiomeData biomeData, bool isChallenging, int levelOverride = -1)
        {
            var beast = SelectBeast(biomeData);
            if (beast == null)
                return null;
                        
            var beastLevel = 0;
            if (levelOverride == -1)
            {
                // Example: if the table gives 6 at the avatar's renown and maxBeastLevel is 5, the
                // base is 5. A challenging run adds 2 for 7, and the random step then gives 6, 7
                // or 8.
                beastLevel = Mathf.Min(beastLevelTable.GetValue(GlobalGameData.I.avatarData.renownLevel), biomeData.maxBeastLevel);
                if (isChallenging)
                    beastLevel += 2;
            }
            else
            {
                beastLevel = levelOverride;
            }
            // Integer Random.Range excludes its upper bound, so this adds -1, 0 or 1.
            beastLevel += Random.Range(-1, 2);
            // The reward is read after the random step, so it follows the final level.
            var renownReward = renownRewardTable.GetValue(beastLevel);

            var color = RandomUtils.PickRandomFromArray(new[] { Color.red, Color.green, Color.blue, Color.cyan, Color.yellow, Color.magenta });

            // Collects this biome's pin indices not taken by any expedition already in the list.
            // The normal expedition is added before the challenging one is generated, so the two
            // get different pins.
            var pinIndices = new List<int>();
            for (var i = 0; i < biomeData.locationCount; i++)
            {
                if (GlobalGameData.I.avatarData.availableExpeditions.Any(x => x.biome == biomeData && x.pinIndex == i))
                    continue;
                pinIndices.Add(i);
            }

            var pinIndex = RandomUtils.PickRandom(pinIndices);

            return new ExpeditionData
            {
                biome = biomeData,
                beast = new BeastData(beast, beastLevel),
                renownReward = renownReward,
                pinIndex = pinIndex,
                pinColor = color,
                locationName = RandomUtils.PickRandomFromArray(biomeData.locationNames),
                description = $"Renown Reward: {renownReward}"
            };
        }

        private BeastIdentity SelectBeast(BiomeData biome)
        {
            var weightedRandom = new WeightedRandom<BiomeBeastData>();
            // Only beasts whose minRenownLevel is at or below the avatar's renown are candidates.
            // If the draw returns nothing, the expedition is skipped.
            foreach (var biomeBeast in biome.beasts.Where(x => x.minRenownLevel <= GlobalGameData.I.avatarData.renownLevel))
            {
                weightedRandom.AddChoice(biomeBeast, biomeBeast.weight);
            }

            var beastIdentityData = weightedRandom.Select();
            if (beastIdentityData == null)
            {
                return null;
            }

            // A second weighted draw picks one of the chosen beast's four identity variants, using
            // its weight for each variant.
            var recipe = new WeightedRandom<BeastIdentity>();
            recipe.AddChoice(beastIdentityData.shardIdentity, beastIdentityData.shardWeight);
            recipe.AddChoice(beastIdentityData.growthIdentity, beastIdentityData.growthWeight);
            recipe.AddChoice(beastIdentityData.forgeIdentity, beastIdentityData.forgeWeight);
            recipe.AddChoice(beastIdentityData.arcaneIdentity, beastIdentityData.arcaneWeight);

            return recipe.Select();
        }
    }
}
