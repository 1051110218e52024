/*
 * Shows an ability's name and, while the pointer hovers, a tooltip created lazily from a prefab
 * and reused on later hovers. SetAbilityData hides the whole view when given null.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using TMPro;
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class EquipmentAbilityView : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private TMP_Text nameLabel;
        [SerializeField] private RectTransform tooltipAttachPoint;
        [SerializeField] private EquipmentAbilityTooltipView tooltipViewPrefab;

        /// <summary>
        /// The last value passed to SetAbilityData; the tooltip shows whatever this holds at hover
        /// time.
        /// </summary>
        private AbilityData abilityData;
        /// <summary>
        /// One instance per view, created on the first hover and kept afterwards.
        /// </summary>
        private EquipmentAbilityTooltipView tooltip;

        public void SetAbilityData(AbilityData data)
        {
            this.abilityData = data;
            // A null ability deactivates the GameObject, so the name label keeps its old text but
            // nothing is displayed.
            SetVisible(abilityData != null);
            if (abilityData != null)
                nameLabel.text = abilityData.displayName;
        }

        public void SetVisible(bool isVisible)
        {
            gameObject.SetActive(isVisible);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Don't display tooltips if nothing is assigned
            if (tooltipViewPrefab == null)
                return;

            // If this is the first time displaying a tooltip, create one
            if (tooltip == null)
                tooltip = GameObject.Instantiate(tooltipViewPrefab);

            tooltip.Show(tooltipAttachPoint, abilityData);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            // If we never created a tooltip, there's nothing to hide
            if (tooltip == null)
                return;

            tooltip.Hide();
        }
    }
}
