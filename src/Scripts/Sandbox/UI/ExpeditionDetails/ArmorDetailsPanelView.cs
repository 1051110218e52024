/*
 * Armor details panel that adds nothing to the lock and swap behavior of its base class.
 */
namespace BeastBreaker.UI.ExpeditionDetails
{
    using BeastBreaker.Data;
    using UnityEngine;

    public class ArmorDetailsPanelView : DetailsPanelView
    {
    }
}
