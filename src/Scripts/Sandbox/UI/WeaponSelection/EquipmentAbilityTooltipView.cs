/*
 * Tooltip showing an ability's name and general description. It reparents itself under an attach
 * point to show, and detaches to the scene root to hide.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using BeastBreaker.Data.Equipment;
    using TMPro;
    using UnityEngine;

    public class EquipmentAbilityTooltipView : MonoBehaviour
    {
        [SerializeField] private TMP_Text nameText;
        [SerializeField] private TMP_Text descriptionText;

        public void Show(RectTransform attachPoint, AbilityData abilityData)
        {
            gameObject.SetActive(true);
            // Passing false for worldPositionStays keeps its local layout relative to the new
            // parent.
            transform.SetParent(attachPoint, false);
            nameText.text = abilityData.displayName;
            descriptionText.text = abilityData.generalDescription;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            transform.SetParent(null, false);
        }
    }
}
