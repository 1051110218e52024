/*
 * Abstract equipment asset: each subclass reports its weapon type, which AvatarEquipmentData
 * filters on, and lists its abilities.
 */
namespace BeastBreaker.Data.Equipment
{
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class Equipment : ScriptableObject
    {
        public string displayName;

        public abstract WeaponType weaponType { get; }

        public abstract IEnumerable<AbilityData> GetAllAbilities();
    }
}
