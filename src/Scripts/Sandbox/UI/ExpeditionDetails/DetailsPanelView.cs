/*
 * Base panel with a swap button and a lock icon. Refresh shows the icon and disables the button
 * when locked, and each click is re-raised as onSwap.
 */
namespace BeastBreaker.UI.ExpeditionDetails
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public abstract class DetailsPanelView : MonoBehaviour
    {
        [SerializeField] private Button swapButton;
        [SerializeField] private GameObject lockIcon;

        public event Action onSwap;

        private void Awake()
        {
            // Subscribed once for the object's lifetime; a locked panel keeps this listener, but
            // its button is non-interactable, so no click arrives.
            swapButton.onClick.AddListener(OnSwapClicked);
        }

        public virtual void Refresh(bool isLocked)
        {
            lockIcon.SetActive(isLocked);
            swapButton.interactable = !isLocked;
        }

        private void OnSwapClicked()
        {
            onSwap?.Invoke();
        }
    }
}
