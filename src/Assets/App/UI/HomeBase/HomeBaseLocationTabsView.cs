/*
 * Turns clicks on four location buttons into a HomeBaseLocation value passed to onChooseLocation.
 * Listeners are added in OnEnable and removed in OnDisable, so they exist only while the object is
 * active.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace BeastBreaker.UI
{
    public class HomeBaseLocationTabsView : MonoBehaviour
    {
        public Action<HomeBaseLocation> onChooseLocation;
        [SerializeField] private Button hearthButton;
        [SerializeField] private Button diningRoomButton;
        [SerializeField] private Button kitchenButton;
        [SerializeField] private Button workshopButton;

        void OnEnable()
        {
            hearthButton.onClick.AddListener(OnHearthButtonClicked);
            diningRoomButton.onClick.AddListener(OnDiningRoomButtonClicked);
            kitchenButton.onClick.AddListener(OnKitchenButtonClicked);
            workshopButton.onClick.AddListener(OnWorkshopButtonClicked);
        }

        void OnDisable()
        {
            hearthButton.onClick.RemoveListener(OnHearthButtonClicked);
            diningRoomButton.onClick.RemoveListener(OnDiningRoomButtonClicked);
            kitchenButton.onClick.RemoveListener(OnKitchenButtonClicked);
            workshopButton.onClick.RemoveListener(OnWorkshopButtonClicked);
        }

        void OnHearthButtonClicked()
        {
            // These handlers invoke without a null check, so a listener must be attached before
            // any button is clicked; HomeBaseLocationsView subscribes in its OnEnable.
            onChooseLocation.Invoke(HomeBaseLocation.Hearth);
        }

        void OnDiningRoomButtonClicked()
        {
            onChooseLocation.Invoke(HomeBaseLocation.DiningRoom);
        }
        
        void OnKitchenButtonClicked()
        {
            onChooseLocation.Invoke(HomeBaseLocation.Kitchen);
        }

        void OnWorkshopButtonClicked()
        {
            onChooseLocation.Invoke(HomeBaseLocation.Workshop);
        }
    }
}
