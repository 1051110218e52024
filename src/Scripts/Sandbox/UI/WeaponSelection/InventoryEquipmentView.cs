/*
 * One inventory row. Refresh stores the equipment, shows its name with an equipped suffix, and
 * fills the fixed ability slots. Clicks and pointer enter and exit are re-raised as events
 * carrying that equipment, so the list can react.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using BeastBreaker.Data.Equipment;
    using System;
    using System.Linq;
    using TMPro;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class InventoryEquipmentView : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private TMP_Text nameLabel;
        [SerializeField] private Button button;
        [SerializeField] private EquipmentAbilityView[] abilityViews;

        public event Action<Equipment> onClicked;
        public event Action<Equipment> onShowTooltips;
        public event Action<Equipment> onHideTooltips;

        public Equipment equipment { get; private set; }

        private void Awake()
        {
            button.onClick.AddListener(OnClicked);
        }

        public void Refresh(Equipment equipment, bool isEquipped)
        {
            this.equipment = equipment;

            nameLabel.text = equipment.displayName;
            // The suffix is appended after displayName only when the item is equipped.
            if (isEquipped)
                nameLabel.text += " (Equipped)";

            var abilities = equipment.GetAllAbilities().ToArray();
            // Abilities fill the slots in order and leftover slots get null, which hides them. For
            // example, two abilities with three slots leave the third slot hidden, and abilities
            // beyond the slot count are not shown.
            for (int i = 0; i < abilityViews.Length; i++)
            {
                var abilityData = i < abilities.Length ? abilities[i] : null;
                abilityViews[i].SetAbilityData(abilityData);
            }
        }

        private void OnClicked()
        {
            onClicked?.Invoke(equipment);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            onShowTooltips?.Invoke(equipment);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            onHideTooltips?.Invoke(equipment);
        }
    }
}
