/*
 * Empty ScriptableObject type; TrackingData holds an array of these as consumable slots.
 */
namespace BeastBreaker.Data
{
    using UnityEngine;

    public class ConsumableData : ScriptableObject
    {
    }
}
