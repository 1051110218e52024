/*
 * Shows, for one sword component slot, the name and ability of the first equipped sword-and-shield
 * piece that has an ability for that slot. If nothing matches, it shows a dash and hides the
 * ability view.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using BeastBreaker.Data.Equipment;
    using UnityEngine;

    public class SwordEquippedSlotView : EquippedSlotView
    {
        [SerializeField] private SwordComponentType slot;
        [SerializeField] private EquipmentAbilityView abilityView;

        public override void Refresh(AvatarEquipmentData equipmentData)
        {
            bool didRefresh = false;

            // Only SwordEquipment entries with a non-null ability for this slot count, and the
            // loop stops at the first match, so later matches are never shown.
            foreach (var equipment in equipmentData.GetEquipped(WeaponType.SwordShield))
            {
                if (!(equipment is SwordEquipment sword))
                    continue;

                var ability = sword.GetAbilityForSlot(slot);
                if (ability == null)
                    continue;

                abilityView.SetAbilityData(ability);
                SetEquipmentName(equipment.displayName);
                didRefresh = true;
                break;
            }

            if (!didRefresh)
            {
                SetEquipmentName("-");
                abilityView.SetAbilityData(null);
            }
        }
    }
}
