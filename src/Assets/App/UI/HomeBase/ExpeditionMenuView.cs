/*
 * Drives the expedition menu. Show wires up the list and the back button, refreshes the map pins,
 * rebuilds the list from the avatar's available expeditions and refreshes the panels. Hide removes
 * that wiring. Expedition choices and back navigation go out through this menu's own callbacks.
 */
using System;
using BeastBreaker.Data;
using UnityEngine;
using UnityEngine.UI;

namespace BeastBreaker.UI
{
    public class ExpeditionMenuView : MenuView
    {
        public Action<ExpeditionData> onChooseExpedition;
        public Action onNavigateBack;
        
        [SerializeField] private ExpeditionListView expeditionList;
        [SerializeField] private ExpeditionMapView expeditionMap;
        
        [SerializeField] private Button backButton;
        
        public override void Show()
        {
            base.Show();
            
            expeditionList.onChooseExpedition += OnChooseExpedition;
            backButton.onClick.AddListener(OnNavigateBack);
            
            expeditionMap.Refresh();
            // The list must be rebuilt before Refresh, because panels fill in their text only when
            // refreshed.
            expeditionList.SetExpeditions(GlobalGameData.I.avatarData.availableExpeditions);
            expeditionList.Refresh();
        }

        public override void Hide()
        {
            base.Hide();
            
            expeditionList.onChooseExpedition -= OnChooseExpedition;
            backButton.onClick.RemoveListener(OnNavigateBack);
        }

        void OnChooseExpedition(ExpeditionData expedition)
        {
            onChooseExpedition?.Invoke(expedition);
        }

        void OnNavigateBack()
        {
            onNavigateBack?.Invoke();
        }
    }
}
