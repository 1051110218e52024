/*
 * Displays one expedition in one of three states: locked by renown, locked by missing clues, or
 * open with its location, title and description. SetExpedition only stores the data. Refresh then
 * reads the avatar's renown and the expedition's clue count to pick the state and turns on only
 * that area. While the panel is enabled, the prepare button reports the stored expedition through
 * onChooseExpedition.
 */
using System;
using BeastBreaker.Data;
using UnityEngine;
using UnityEngine.UI;

namespace BeastBreaker.UI
{
    public class ExpeditionPanelView : MonoBehaviour
    {
        public Action<ExpeditionData> onChooseExpedition;
        
        [SerializeField] private GameObject notEnoughCluesArea;
        [SerializeField] private Text notEnoughCluesDescription;
        [SerializeField] private Text notEnoughCluesCounter;
        [SerializeField] private GameObject notEnoughRenownArea;
        [SerializeField] private Text notEnoughRenownText;
        [SerializeField] private GameObject unlockedExpeditionArea;
        [SerializeField] private Text locationText;
        [SerializeField] private Text titleText;
        [SerializeField] private Text descriptionText;
        [SerializeField] private Button prepareButton;
        [SerializeField] private MapPinView pinView;
        ExpeditionData expedition;

        public void SetExpedition(ExpeditionData expedition)
        {
            this.expedition = expedition;
        }

        public void Refresh()
        {
            pinView.SetColor(expedition.pinColor);
            
            // Renown is checked first, so an expedition that lacks both renown and clues shows the
            // renown message.
            if (!expedition.HasEnoughRenown(GlobalGameData.I.avatarData))
            {
                unlockedExpeditionArea.SetActive(false);
                notEnoughCluesArea.SetActive(false);
                notEnoughRenownArea.SetActive(true);
                notEnoughRenownText.text = $"Unlocked at Renown Level {expedition.quest.renownRequired}";
            }
            else if (!expedition.HasFoundEnoughClues())
            {
                unlockedExpeditionArea.SetActive(false);
                notEnoughRenownArea.SetActive(false);
                notEnoughCluesArea.SetActive(true);
                // cluesFound is used as an index into descriptionWhileMissingClues, so that array
                // needs an entry at the current clue count.
                notEnoughCluesDescription.text = expedition.quest.descriptionWhileMissingClues[expedition.cluesFound];
                notEnoughCluesCounter.text = $"{expedition.cluesFound} / {expedition.quest.cluesRequired} Clues Found";
            }
            else
            {
                notEnoughRenownArea.SetActive(false);
                notEnoughCluesArea.SetActive(false);
                unlockedExpeditionArea.SetActive(true);
                locationText.text = $"{expedition.biome.name} / {expedition.locationName}";
                
                // With no quest, the title falls back to the beast's display name.
                titleText.text = expedition.quest != null ? expedition.quest.name : expedition.beast.displayName;

                descriptionText.text = expedition.description;
            }
        }

        void OnEnable()
        {
            // The listener is added on enable and removed on disable, so an active pooled panel
            // holds exactly one.
            prepareButton.onClick.AddListener(OnClickPrepareButton);
        }

        void OnDisable()
        {
            prepareButton.onClick.RemoveListener(OnClickPrepareButton);
        }

        void OnClickPrepareButton()
        {
            onChooseExpedition?.Invoke(expedition);
        }
    }
}
