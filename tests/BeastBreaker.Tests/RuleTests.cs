/*
 * Checks game rules without a scene: weighted picking, copying avatar equipment, and linear
 * tables.
 */
using System.Linq;
using BeastBreaker.Data;
using BeastBreaker.Data.Equipment;
using UnityEngine;
using Vo;
using Xunit;

namespace BeastBreaker.Tests
{
    public class RuleTests
    {
        [Fact]
        public void WeightedRandomNeverPicksAWeightOfZeroAndGivesNullWithoutChoices()
        {
            var random = new WeightedRandom<string>();
            // With no choices, or with only a weight of 0, the total is 0 and Random.Range(0, 0)
            // gives 0. No choice then brings the roll below 0, so Select returns default, which is
            // null for string.
            Assert.Null(random.Select());
            random.AddChoice("never", 0);
            Assert.Null(random.Select());
            random.AddChoice("always", 3);
            random.AddChoice("never either", 0);
            // A total weight of 3 gives rolls 0 to 2; the 0-weight choice leaves the roll
            // non-negative, so "always" is the first choice to take it below 0.
            Assert.All(Enumerable.Range(0, 100), x => Assert.Equal("always", random.Select()));
        }

        [Fact]
        public void AvatarEquipmentCopyChangesLeaveTheOriginal()
        {
            var sword = ScriptableObject.CreateInstance<SwordEquipment>();
            var shield = ScriptableObject.CreateInstance<SwordEquipment>();
            var original = new AvatarEquipmentData();
            original.AddToInventory(sword);
            original.AddToInventory(shield);
            original.Equip(sword);
            original.unlockedWeapons.Add(WeaponType.SwordShield);

            // The copy must hold its own inventory, equipped and unlocked lists; each change below
            // is made only on the copy.
            var copy = new AvatarEquipmentData(original);
            copy.Unequip(sword);
            copy.Equip(shield);
            copy.AddToInventory(ScriptableObject.CreateInstance<SwordEquipment>());
            copy.unlockedWeapons.Clear();

            Assert.Equal(new[] { shield }, copy.GetEquipped(WeaponType.SwordShield));
            Assert.Equal(new[] { sword }, original.GetEquipped(WeaponType.SwordShield));
            Assert.True(original.IsEquipped(sword));
            Assert.False(original.IsEquipped(shield));
            // The original keeps its inventory order and does not gain the item added to the copy.
            Assert.Equal(new[] { sword, shield }, original.GetInventory(WeaponType.SwordShield));
            Assert.Equal(new[] { WeaponType.SwordShield }, original.unlockedWeapons);
        }

        [Fact]
        public void LinearTableGrowsByItsStep()
        {
            // The value at n is start + step * n, so 3 + 2 * 4 = 11 at n = 4.
            var table = new LinearTable { start = 3, step = 2 };
            Assert.Equal(3, table.GetValue(0));
            Assert.Equal(11, table.GetValue(4));
        }
    }
}
