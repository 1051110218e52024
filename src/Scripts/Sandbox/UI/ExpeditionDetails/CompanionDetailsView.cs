/*
 * Copies one companion's display name and ability description into two text labels each time
 * Refresh is called.
 */
namespace BeastBreaker.UI.ExpeditionDetails
{
    using BeastBreaker.Data;
    using TMPro;
    using UnityEngine;

    public class CompanionDetailsView : MonoBehaviour
    {
        [SerializeField] private TMP_Text nameText;
        [SerializeField] private TMP_Text descriptionText;

        public void Refresh(CompanionData companionData)
        {
            nameText.text = companionData.displayName;
            descriptionText.text = companionData.abilityDescription;
        }
    }
}
