/*
 * Lists the avatar's currently selected companions, one pooled CompanionDetailsView each, after
 * applying the base lock state.
 */
namespace BeastBreaker.UI.ExpeditionDetails
{
    using BeastBreaker.Data;
    using UnityEngine;

    public class CompanionsDetailsPanelView : DetailsPanelView
    {
        [SerializeField] private PrefabPool companionViewPool;

        public override void Refresh(bool isLocked)
        {
            base.Refresh(isLocked);

            // Despawning everything first keeps repeated refreshes from stacking duplicate
            // entries.
            companionViewPool.DespawnAll();
            foreach (var companionData in GlobalGameData.I.avatarData.selectedCompanions)
            {
                var view = companionViewPool.Spawn<CompanionDetailsView>();
                view.Refresh(companionData);
            }
        }
    }
}
