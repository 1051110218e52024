/*
 * A weapon tab toggle whose value changes are re-raised together with the tab itself, so one
 * handler can serve many tabs. Locking swaps which label is shown and disables the toggle.
 */
namespace BeastBreaker.UI.WeaponSelection
{
    using BeastBreaker.Data;
    using System;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class WeaponTabView : MonoBehaviour
    {
        [SerializeField] private TMP_Text normalLabel;
        [SerializeField] private TMP_Text lockedLabel;
        [SerializeField] private Toggle tabToggle;
        [SerializeField] private WeaponType weapon;

        /// <summary>
        /// Exposed so the menu can set the toggle without triggering onValueChanged.
        /// </summary>
        public Toggle toggle => tabToggle;
        public WeaponType weaponType => weapon;

        public event Action<WeaponTabView, bool> onToggled;

        private void Awake()
        {
            toggle.onValueChanged.AddListener(OnToggleChanged);
        }

        public void SetIsLocked(bool isLocked)
        {
            normalLabel.enabled = !isLocked;
            lockedLabel.enabled = isLocked;
            tabToggle.interactable = !isLocked;
        }

        private void OnToggleChanged(bool isOn)
        {
            onToggled?.Invoke(this, isOn);
        }
    }
}
