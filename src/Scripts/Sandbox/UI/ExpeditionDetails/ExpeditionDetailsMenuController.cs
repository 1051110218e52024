/*
 * Summarizes the chosen expedition before departure. Show refreshes the three detail panels (armor
 * locked, weapon and companions swappable), fills the beast and location names from
 * GlobalGameData.I.selectedExpedition, and subscribes to panel and button events. Hide removes
 * exactly those subscriptions, so Show and Hide need to alternate to avoid duplicate handlers.
 * Every button or swap click is forwarded unchanged through a public event for the owning
 * controller to act on.
 */
namespace BeastBreaker.UI.ExpeditionDetails
{
    using BeastBreaker.Data;
    using System;
    using System.Linq;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class ExpeditionDetailsMenuController : MenuView
    {
        [SerializeField] private TMP_Text beastNameText;
        [SerializeField] private TMP_Text locationNameText;

        [SerializeField] private Button goBackButton;
        [SerializeField] private Button departButton;

        [SerializeField] private ArmorDetailsPanelView armorDetailsPanelView;
        [SerializeField] private WeaponDetailsPanelView weaponDetailsPanelView;
        [SerializeField] private CompanionsDetailsPanelView companionsDetailsPanelView;

        /// <summary>
        /// Each event below is raised from a private handler and carries no data; the subscriber
        /// decides which menu comes next.
        /// </summary>
        public event Action onNavigateBack;
        public event Action onDepart;

        public event Action onSwapArmor;
        public event Action onSwapWeapon;
        public event Action onSwapCompanions;

        public override void Show()
        {
            base.Show();

            armorDetailsPanelView.Refresh(true);
            weaponDetailsPanelView.Refresh(false);
            companionsDetailsPanelView.Refresh(false);

            armorDetailsPanelView.onSwap += OnSwapArmor;
            weaponDetailsPanelView.onSwap += OnSwapWeapon;
            companionsDetailsPanelView.onSwap += OnSwapCompanions;

            goBackButton.onClick.AddListener(OnGoBackClicked);
            departButton.onClick.AddListener(OnDepartClicked);

            // selectedExpedition must already be set when Show runs, because its beast and
            // location are read directly here.
            beastNameText.text = GlobalGameData.I.selectedExpedition.beast.displayName;
            locationNameText.text = GlobalGameData.I.selectedExpedition.locationName;

            // Depart is enabled only when at least one piece is equipped for the selected weapon
            // type, so choosing a weapon with nothing equipped leaves the button disabled.
            departButton.interactable = GlobalGameData.I.avatarData.equipment.GetEquipped(GlobalGameData.I.avatarData.equipment.selectedWeapon).Any();
        }

        public override void Hide()
        {
            base.Hide();

            // Mirrors the subscriptions added in Show.
            goBackButton.onClick.RemoveListener(OnGoBackClicked);
            departButton.onClick.RemoveListener(OnDepartClicked);

            armorDetailsPanelView.onSwap -= OnSwapArmor;
            weaponDetailsPanelView.onSwap -= OnSwapWeapon;
            companionsDetailsPanelView.onSwap -= OnSwapCompanions;
        }

        private void OnGoBackClicked()
        {
            onNavigateBack?.Invoke();
        }

        private void OnDepartClicked()
        {
            onDepart?.Invoke();
        }

        private void OnSwapArmor()
        {
            onSwapArmor?.Invoke();
        }

        private void OnSwapWeapon()
        {
            onSwapWeapon?.Invoke();
        }

        private void OnSwapCompanions()
        {
            onSwapCompanions?.Invoke();
        }
    }
}
