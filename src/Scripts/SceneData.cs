/*
 * Bundle SceneTransitioner hands to each receiver; trackingData is null when a transition passes
 * none.
 */
namespace BeastBreaker
{
    using BeastBreaker.Data;

    public class SceneData
    {
        public ExpeditionData expedition;
        public TrackingData trackingData;
    }
}
