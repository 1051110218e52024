/*
 * Holds a group of slot views and refreshes each one with the same equipment data; SetVisible
 * shows or hides the whole group.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using UnityEngine;

    public class EquippedView : MonoBehaviour
    {
        [SerializeField] private EquippedSlotView[] slotViews;

        public void Refresh(AvatarEquipmentData equipmentData)
        {
            foreach (var slotView in slotViews)
            {
                slotView.Refresh(equipmentData);
            }
        }

        public void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }
    }
}
