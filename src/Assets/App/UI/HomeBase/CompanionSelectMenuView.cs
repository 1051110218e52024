/*
 * Runs the companion selection menu. On Show it fills one slot view per companion slot from the
 * avatar's saved selection, and one entry per known companion. Clicking entries then toggles
 * companions in and out of a local working list. That list is handed out as an array only when the
 * select button is pressed; the avatar data is not changed here. Hide unhooks entry callbacks,
 * returns all views to their pools and removes the button listeners, so Show and Hide are expected
 * to alternate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeastBreaker.Data;
using UnityEngine;
using UnityEngine.UI;

namespace BeastBreaker.UI
{
    public class CompanionSelectMenuView : MenuView
    {
        public Action onNavigateBack;
        public Action<CompanionData[]> onConfirmCompanions;
                
        [SerializeField] private CompanionData[] allCompanions;
        [SerializeField] private PrefabPool selectedCompanionsPool;
        [SerializeField] private PrefabPool availableCompanionsPool;
        
        [Header("Navigation")]
        [SerializeField] private Button cancelButton;
        [SerializeField] private Button selectButton;
        
        /// <summary>
        /// Working selection, capped at companionSlots entries by the check in OnCompanionChosen.
        /// </summary>
        private List<CompanionData> selectedCompanions = new List<CompanionData>();

        private List<SelectedCompanionView> selectedCompanionViews = new List<SelectedCompanionView>(3);
        private List<AvailableCompanionView> availableCompanionViews = new List<AvailableCompanionView>(10);
        
        public override void Show()
        {
            base.Show();
            
            // Show runs each time the menu opens, so these lists would otherwise still hold views
            // from the previous showing that Hide already despawned.
            selectedCompanions.Clear();
            selectedCompanionViews.Clear();
            availableCompanionViews.Clear();

            cancelButton.onClick.AddListener(OnNavigateBack);
            selectButton.onClick.AddListener(OnConfirmCompanions);

            // Example: with 3 slots and 2 saved companions, slots 0 and 1 get those companions and
            // slot 2 gets null and shows as empty. Only the non-null entries go into the working
            // list.
            for (int i = 0; i < GlobalGameData.I.avatarData.companionSlots; i++)
            {
                var selectedCompanionPanel = selectedCompanionsPool.Spawn<SelectedCompanionView>();
                var companionData = i < GlobalGameData.I.avatarData.selectedCompanions.Count ? GlobalGameData.I.avatarData.selectedCompanions[i] : null;
                selectedCompanionPanel.SetCompanionData(companionData);
                selectedCompanionViews.Add(selectedCompanionPanel);
                if (companionData != null)
                {
                    selectedCompanions.Add(companionData);    
                }
            }
            
            foreach (var companion in allCompanions)
            {
                var isSelected = GlobalGameData.I.avatarData.selectedCompanions.Contains(companion);
                // A companion missing from the unlocked list is shown as locked with its button
                // disabled, so it cannot be chosen.
                var isLocked = !GlobalGameData.I.avatarData.unlockedCompanions.Contains(companion);
                
                var availableCompanionPanel = availableCompanionsPool.Spawn<AvailableCompanionView>();
                availableCompanionPanel.SetCompanionData(companion, isSelected, isLocked);
                // The views are pooled, so this subscription has to be removed in Hide before a
                // view is reused.
                availableCompanionPanel.onCompanionChosen += OnCompanionChosen;
                availableCompanionViews.Add(availableCompanionPanel);
            }
        }

        public override void Hide()
        {
            base.Hide();

            foreach (var availableCompanionPanel in availableCompanionViews)
            {
                availableCompanionPanel.onCompanionChosen -= OnCompanionChosen;
            }
            
            selectedCompanionsPool.DespawnAll();
            availableCompanionsPool.DespawnAll();
            
            cancelButton.onClick.RemoveListener(OnNavigateBack);
            selectButton.onClick.RemoveListener(OnConfirmCompanions);
        }

        void OnNavigateBack()
        {
            onNavigateBack?.Invoke();
        }

        void OnConfirmCompanions()
        {
            onConfirmCompanions?.Invoke(selectedCompanions.ToArray());
        }

        void OnCompanionChosen(CompanionData companion)
        {
            // Clicking a selected companion empties the slot view holding it. Clicking an
            // unselected one fills the first empty slot if there is room. With all slots full the
            // click changes nothing, but the entries are still refreshed.
            if (selectedCompanions.Contains(companion))
            {
                // Slot views are matched by reference to the companion data they hold.
                var selectedCompanionView = selectedCompanionViews.FirstOrDefault(x => x.companionData == companion);
                if (selectedCompanionView != null)
                    selectedCompanionView.SetCompanionData(null);
                selectedCompanions.Remove(companion);
            }
            else if (selectedCompanions.Count < GlobalGameData.I.avatarData.companionSlots)
            {
                var selectedCompanionView = selectedCompanionViews.FirstOrDefault(x => x.companionData == null);
                if (selectedCompanionView != null)
                    selectedCompanionView.SetCompanionData(companion);
                selectedCompanions.Add(companion);
            }
            
            // Each entry's marker is recomputed from the working list, not only the clicked
            // entry's.
            RefreshAvailableCompanions();
        }

        void RefreshAvailableCompanions()
        {
            foreach (var availableCompanionPanel in availableCompanionViews)
            {
                availableCompanionPanel.SetIsSelected(selectedCompanions.Contains(availableCompanionPanel.companionData));
            }
        }
    }
}
