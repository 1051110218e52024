/*
 * Applies the base lock state, then has its EquippedView redraw every slot from the avatar's
 * current equipment in GlobalGameData.
 */
namespace BeastBreaker.UI.ExpeditionDetails
{
    using BeastBreaker.Data;
    using BeastBreaker.UI.WeaponSelection;
    using UnityEngine;

    public class WeaponDetailsPanelView : DetailsPanelView
    {
        [SerializeField] private EquippedView equippedView;

        public override void Refresh(bool isLocked)
        {
            base.Refresh(isLocked);

            equippedView.Refresh(GlobalGameData.I.avatarData.equipment);
        }
    }
}
