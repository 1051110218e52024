/*
 * Shows one companion entry in the selection list: it displays the companion's name or a locked
 * label, shows or hides a selected marker, and reports clicks with the companion it was last
 * given. SetCompanionData has to run before clicks matter, because the click handler sends
 * whatever companion is stored.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BeastBreaker.Data;

namespace BeastBreaker.UI
{
    public class AvailableCompanionView : MonoBehaviour
    {
        public Action<CompanionData> onCompanionChosen;
        public CompanionData companionData { get; private set; }

        [SerializeField] private TMP_Text nameLabel;
        [SerializeField] private GameObject selectedLabel;
        [SerializeField] private Button button;

        public void SetCompanionData(CompanionData companion, bool isSelected, bool isLocked)
        {
            companionData = companion;
            nameLabel.text = isLocked ? "LOCKED" : companion.displayName;
            button.interactable = !isLocked;
            SetIsSelected(isSelected);

            // Clearing listeners before adding one keeps a single handler when a pooled view is
            // set up again; without it, each setup would add another handler and one click would
            // fire the callback several times.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(OnButtonClicked);
        }

        public void SetIsSelected(bool isSelected)
        {
            selectedLabel.SetActive(isSelected);
        }
        
        void OnButtonClicked()
        {
            onCompanionChosen?.Invoke(companionData);
        }
    }
}
