/*
 * ScriptableObject asset holding a companion's display name and ability description.
 */
namespace BeastBreaker.Data
{
    using UnityEngine;

    public class CompanionData : ScriptableObject
    {
        public string displayName;
        public string abilityDescription;
    }
}
