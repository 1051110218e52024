/*
 * Keeps a pooled list of expedition panels and forwards any panel's choice through its own
 * onChooseExpedition callback. SetExpeditions replaces the whole list. Refresh must follow it for
 * the panels to show content, because adding an expedition only stores the data on the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BeastBreaker.Data;

namespace BeastBreaker.UI
{
    public class ExpeditionListView : MonoBehaviour
    {
        public Action<ExpeditionData> onChooseExpedition;
        
        [SerializeField] private PrefabPool expeditionPanelPool;
        
        List<ExpeditionPanelView> expeditionPanels = new List<ExpeditionPanelView>();

        public void AddExpedition(ExpeditionData expedition)
        {
            var expeditionPanel = expeditionPanelPool.Spawn<ExpeditionPanelView>();
            expeditionPanel.SetExpedition(expedition);
            expeditionPanels.Add(expeditionPanel);
            expeditionPanel.onChooseExpedition += OnChooseExpedition;
        }

        public void SetExpeditions(IEnumerable<ExpeditionData> expeditions)
        {
            // Unsubscribing before DespawnAll stops a reused panel from calling this list once for
            // every earlier subscription.
            foreach (var expeditionPanel in expeditionPanels)
                expeditionPanel.onChooseExpedition -= OnChooseExpedition;
            expeditionPanels.Clear();
            expeditionPanelPool.DespawnAll();

            foreach (var expedition in expeditions)
                AddExpedition(expedition);
        }

        public void Refresh()
        {
            foreach (var expeditionPanel in expeditionPanels)
                expeditionPanel.Refresh();
        }
        
        void OnChooseExpedition(ExpeditionData expedition)
        {
            onChooseExpedition?.Invoke(expedition);
        }
    }
}
