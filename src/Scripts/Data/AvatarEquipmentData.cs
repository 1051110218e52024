/*
 * Keeps unlocked weapons, the chosen weapon and two separate lists, inventory and equipped;
 * equipping never takes an item out of the inventory. The queries filter on Equipment.weaponType
 * lazily, so they reflect changes made before they are enumerated.
 */
namespace BeastBreaker.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    [Serializable]
    public class AvatarEquipmentData
    {
        public List<WeaponType> unlockedWeapons = new List<WeaponType>();
        public WeaponType selectedWeapon;

        [SerializeField] private List<Equipment.Equipment> inventory = new List<Equipment.Equipment>();
        [SerializeField] private List<Equipment.Equipment> equipped = new List<Equipment.Equipment>();

        public AvatarEquipmentData()
        {
        }

        /// <summary>
        /// Copies list contents into this object's own lists, so either copy can gain or lose items
        /// independently while both still refer to the same Equipment assets.
        /// </summary>
        public AvatarEquipmentData(AvatarEquipmentData other)
        {
            unlockedWeapons.AddRange(other.unlockedWeapons);
            selectedWeapon = other.selectedWeapon;
            inventory.AddRange(other.inventory);
            equipped.AddRange(other.equipped);
        }

        public void AddToInventory(Equipment.Equipment item) => inventory.Add(item);

        public IEnumerable<Equipment.Equipment> GetInventory(WeaponType weaponType) => inventory.Where(x => x.weaponType == weaponType);

        public IEnumerable<Equipment.Equipment> GetEquipped(WeaponType weaponType) => equipped.Where(x => x.weaponType == weaponType);

        public bool IsEquipped(Equipment.Equipment item) => equipped.Contains(item);

        /// <summary>
        /// Equip adds without checking, so equipping one item twice lists it twice; Unequip removes
        /// one occurrence and does nothing when the item is absent.
        /// </summary>
        public void Equip(Equipment.Equipment item) => equipped.Add(item);

        public void Unequip(Equipment.Equipment item) => equipped.Remove(item);
    }
}
