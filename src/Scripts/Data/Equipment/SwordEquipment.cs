/*
 * Equipment with one optional ability per slot, always reporting WeaponType.SwordShield.
 */
namespace BeastBreaker.Data.Equipment
{
    using System.Collections.Generic;

    public class SwordEquipment : Equipment
    {
        public AbilityData swordAbility;
        public AbilityData shieldAbility;

        public override WeaponType weaponType => WeaponType.SwordShield;

        /// <summary>
        /// Any slot other than Sword reads the shield ability; the result may be null.
        /// </summary>
        public AbilityData GetAbilityForSlot(SwordComponentType slot) => slot == SwordComponentType.Sword ? swordAbility : shieldAbility;

        /// <summary>
        /// Yields sword then shield, skipping nulls: Oak Shield yields only Bash, Knight's Set
        /// both.
        /// </summary>
        public override IEnumerable<AbilityData> GetAllAbilities()
        {
            if (swordAbility != null)
                yield return swordAbility;
            if (shieldAbility != null)
                yield return shieldAbility;
        }
    }
}
