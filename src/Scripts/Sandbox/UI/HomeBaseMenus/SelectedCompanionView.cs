/*
 * Displays one companion slot: with a companion it shows the info group with name and description,
 * and with null it shows only the empty-slot label.
 */
namespace BeastBreaker.UI
{
    using BeastBreaker.Data;
    using TMPro;
    using UnityEngine;

    public class SelectedCompanionView : MonoBehaviour
    {
        [SerializeField] private GameObject emptySlotLabel;
        [SerializeField] private GameObject infoParent;
        [SerializeField] private TMP_Text nameLabel;
        [SerializeField] private TMP_Text descriptionLabel;

        public CompanionData companionData { get; private set; }

        public void SetCompanionData(CompanionData companion)
        {
            // Stored even when null, so companionData tells callers whether the slot is filled.
            companionData = companion;
            infoParent.SetActive(companion != null);
            emptySlotLabel.SetActive(companion == null);

            // With null, the labels keep their previous text, hidden under the inactive info
            // group.
            if (companion != null)
            {
                nameLabel.text = companion.displayName;
                descriptionLabel.text = companion.abilityDescription;
            }
        }
    }
}
