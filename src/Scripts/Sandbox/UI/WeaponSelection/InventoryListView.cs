/*
 * Builds the inventory list for one weapon type from a pool of row views and passes row clicks
 * upward. Hovering a row spawns one pooled tooltip per ability of that equipment under the tooltip
 * pool's transform, and leaving the row despawns every tooltip.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using BeastBreaker.Data.Equipment;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class InventoryListView : MonoBehaviour
    {
        [SerializeField] private PrefabPool equipmentViewPool;
        [SerializeField] private PrefabPool tooltipViewPool;

        public event Action<Equipment> onEquipmentClicked;

        /// <summary>
        /// Rows this list is currently subscribed to, kept so their handlers can be detached before
        /// the pool reuses them.
        /// </summary>
        List<InventoryEquipmentView> views = new List<InventoryEquipmentView>();

        public void Refresh(AvatarEquipmentData equipmentData, WeaponType weaponType)
        {
            // Unsubscribing before DespawnAll stops a reused row from firing these handlers twice
            // after it is spawned again.
            foreach (var view in views)
            {
                view.onClicked -= OnViewClicked;
                view.onShowTooltips -= OnShowTooltips;
                view.onHideTooltips -= OnHideTooltips;
            }
            views.Clear();

            equipmentViewPool.DespawnAll();

            foreach (var item in equipmentData.GetInventory(weaponType))
            {
                var view = equipmentViewPool.Spawn<InventoryEquipmentView>();
                view.onClicked += OnViewClicked;
                view.onShowTooltips += OnShowTooltips;
                view.onHideTooltips += OnHideTooltips;
                // Each row is told whether its item is currently equipped, which decides its
                // suffix.
                view.Refresh(item, equipmentData.IsEquipped(item));
                views.Add(view);
            }
        }

        private void OnShowTooltips(Equipment equipment)
        {
            foreach (var ability in equipment.GetAllAbilities())
            {
                var view = tooltipViewPool.Spawn<EquipmentAbilityTooltipView>();
                view.Show(tooltipViewPool.transform as RectTransform, ability);
            }
        }

        private void OnHideTooltips(Equipment equipment)
        {
            tooltipViewPool.DespawnAll();
        }

        private void OnViewClicked(Equipment equipment)
        {
            onEquipmentClicked?.Invoke(equipment);
        }
    }
}
