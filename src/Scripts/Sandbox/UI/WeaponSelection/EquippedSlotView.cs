/*
 * Base class for one equipped-slot display: subclasses read the equipment data in Refresh and
 * write the name they choose through SetEquipmentName.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using BeastBreaker.Data.Equipment;
    using TMPro;
    using UnityEngine;

    public abstract class EquippedSlotView : MonoBehaviour
    {
        [SerializeField] private TMP_Text equipmentNameLabel;

        public abstract void Refresh(AvatarEquipmentData equipmentData);

        protected void SetEquipmentName(string displayName) => equipmentNameLabel.text = displayName;
    }
}
