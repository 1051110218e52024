/*
 * Empty serializable type; TrackingData keeps an array of these.
 */
namespace BeastBreaker.Shared.StatTracking
{
    using System;

    [Serializable]
    public class StatData
    {
    }
}
