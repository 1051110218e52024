namespace BeastBreaker.Data
{
    using UnityEngine;

    // A kind of beast; its asset name is the name the player sees
    public class BeastIdentity : ScriptableObject
    {
    }
}
