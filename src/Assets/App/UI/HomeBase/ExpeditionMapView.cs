/*
 * On Awake, collects every active biome section under this object; Refresh has each of them update
 * its pins from the current expeditions.
 */
using UnityEngine;

namespace BeastBreaker.UI
{
    public class ExpeditionMapView : MonoBehaviour
    {
        ExpeditionMapBiomeView[] biomeViews;
        
        private void Awake()
        {
            biomeViews = GetComponentsInChildren<ExpeditionMapBiomeView>();
        }

        public void Refresh()
        {
            foreach (var biomeView in biomeViews)
            {
                biomeView.Refresh();
            }
        }
    }
}
