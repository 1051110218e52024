/*
 * ScriptableObject asset holding an ability's display name and general description.
 */
namespace BeastBreaker.Data
{
    using UnityEngine;

    public class AbilityData : ScriptableObject
    {
        public string displayName;
        public string generalDescription;
    }
}
