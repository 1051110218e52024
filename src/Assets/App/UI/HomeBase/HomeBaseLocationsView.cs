/*
 * Shows one home base location's menu at a time. NavigateToLocation hides the previous menu object
 * and activates the one for the chosen location, and the tabs view calls it through
 * onChooseLocation. The read mail button is forwarded as onNavigateToExpeditions, and Awake opens
 * the hearth.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace BeastBreaker.UI
{
    public class HomeBaseLocationsView : MenuView
    {
        public Action onNavigateToExpeditions;

        [SerializeField] private HomeBaseLocationTabsView locationButtons;
        [SerializeField] private GameObject hearthMenu;
        [SerializeField] private GameObject diningRoomMenu;
        [SerializeField] private GameObject kitchenMenu;
        [SerializeField] private GameObject workshopMenu;
        [SerializeField] private Button readMailButton;

        private HomeBaseLocation currLocation;
        /// <summary>
        /// Tracks the active menu object so the next navigation can hide it.
        /// </summary>
        private GameObject currMenu;

        public void NavigateToLocation(HomeBaseLocation location)
        {

            // Choosing the location that is already current does nothing, so the open menu is left
            // as it is.
            if (currLocation != location) 
            {
                if (currMenu != null)
                    currMenu.SetActive(false);
                
                currLocation = location;

                switch (location)
                {
                    case HomeBaseLocation.Hearth:
                        currMenu = hearthMenu;
                        break;
                    case HomeBaseLocation.DiningRoom:
                        currMenu = diningRoomMenu;
                        break;
                    case HomeBaseLocation.Kitchen:
                        currMenu = kitchenMenu;
                        break;
                    case HomeBaseLocation.Workshop:
                        currMenu = workshopMenu;
                        break;
                    // Any other value leaves no menu active.
                    default:
                        currMenu = null;
                        break;
                }

                if (currMenu != null)
                    currMenu.SetActive(true);
            }
        }

        private void Awake()
        {
            // Awake runs before OnEnable, so the hearth is selected before any tab click can
            // arrive.
            NavigateToLocation(HomeBaseLocation.Hearth);
        }
                
        void OnEnable()
        {
            // This subscription gives the tabs view's callback its listener. Adding and removing
            // the same method group gives equal delegates, so the removal in OnDisable takes it
            // back off.
            locationButtons.onChooseLocation += NavigateToLocation;
            readMailButton.onClick.AddListener(OnNavigateToExpeditions);
        }

        void OnDisable()
        {
            locationButtons.onChooseLocation -= NavigateToLocation;
            readMailButton.onClick.RemoveListener(OnNavigateToExpeditions);
        }

        void OnNavigateToExpeditions()
        {
            onNavigateToExpeditions?.Invoke();
        }
    }
}
