/*
 * Only None is defined, so it is also the default of TrackingData.essenceType.
 */
namespace BeastBreaker.Shared
{
    public enum EssenceType
    {
        None
    }
}
