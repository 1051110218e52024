/*
 * Weapon selection menu that edits a working AvatarEquipmentData built from the avatar's
 * equipment. Show builds that data, locks the tabs of weapons that are not unlocked, and opens the
 * first tab. Turning a tab on refreshes its equipped view and the inventory list and records it as
 * activeTabData. Clicking an item equips or unequips it in the working data. Select writes the
 * active tab's weapon type and the working data back to GlobalGameData.I, while Cancel only raises
 * onNavigateBack.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using BeastBreaker.Data.Equipment;
    using System;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.UI;

    public class WeaponSelectMenuController : MenuView
    {
        [SerializeField] private Button cancelButton;
        [SerializeField] private Button selectButton;
        [SerializeField] private InventoryListView equipmentListView;
        /// <summary>
        /// Each entry pairs a tab with its equipped-slot view; Show opens the first entry's tab, so
        /// the array must not be empty.
        /// </summary>
        [SerializeField] private WeaponUIData[] weaponData;

        [Serializable]
        public class WeaponUIData
        {
            public WeaponTabView tabView;
            public EquippedView equippedView;
        }

        public event Action onWeaponSelected;
        public event Action onNavigateBack;

        /// <summary>
        /// Rebuilt on every Show from the avatar's equipment, and assigned back to the avatar only
        /// in OnSelectClicked.
        /// </summary>
        private AvatarEquipmentData equipmentData;
        /// <summary>
        /// Set when a tab turns on; Select and item clicks read it, so they depend on Show having
        /// opened a tab.
        /// </summary>
        private WeaponUIData activeTabData;

        private void Awake()
        {
            selectButton.onClick.AddListener(OnSelectClicked);
            cancelButton.onClick.AddListener(OnCancelClicked);
        }

        public override void Show()
        {
            base.Show();

            equipmentData = new AvatarEquipmentData(GlobalGameData.I.avatarData.equipment);

            foreach (var data in weaponData)
            {
                data.tabView.onToggled += OnTabToggled;
                data.equippedView.SetVisible(false);
                data.tabView.SetIsLocked(!equipmentData.unlockedWeapons.Contains(data.tabView.weaponType));
            }

            equipmentListView.onEquipmentClicked += OnEquipmentClicked;

            // Setting the toggle without notification and then calling the handler directly runs
            // the tab setup exactly once.
            weaponData[0].tabView.toggle.SetIsOnWithoutNotify(true);
            OnTabToggled(weaponData[0].tabView, true);
        }

        public override void Hide()
        {
            base.Hide();

            foreach (var data in weaponData)
            {
                data.tabView.onToggled -= OnTabToggled;
            }

            equipmentListView.onEquipmentClicked -= OnEquipmentClicked;
        }

        private void OnTabToggled(WeaponTabView tabView, bool isOn)
        {
            // Tabs not found in weaponData are ignored. For a matching tab, turning on refreshes
            // its views, and either state then sets its equipped view's visibility.
            var tabData = weaponData.FirstOrDefault(x => x.tabView == tabView);
            if (tabData != null)
            {
                if (isOn)
                {
                    activeTabData = tabData;
                    tabData.equippedView.Refresh(equipmentData);
                    equipmentListView.Refresh(equipmentData, tabData.tabView.weaponType);
                    selectButton.interactable = equipmentData.GetEquipped(activeTabData.tabView.weaponType).Any();
                }
                tabData.equippedView.SetVisible(isOn);
            }
        }

        private void OnCancelClicked()
        {
            onNavigateBack?.Invoke();
        }

        private void OnSelectClicked()
        {
            equipmentData.selectedWeapon = activeTabData.tabView.weaponType;
            GlobalGameData.I.avatarData.equipment = equipmentData;
            onWeaponSelected?.Invoke();
        }

        private void OnEquipmentClicked(Equipment equipment)
        {
            if (equipmentData.IsEquipped(equipment))
            {
                equipmentData.Unequip(equipment);
            }
            else
            {
                equipmentData.Equip(equipment);
            }

            // Recomputed after every click, so unequipping the last piece of the active weapon
            // type disables Select.
            selectButton.interactable = equipmentData.GetEquipped(activeTabData.tabView.weaponType).Any();
            activeTabData.equippedView.Refresh(equipmentData);
            equipmentListView.Refresh(equipmentData, activeTabData.tabView.weaponType);
        }
    }
}
