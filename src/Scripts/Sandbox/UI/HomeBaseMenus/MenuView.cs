/*
 * Menus show and hide by activating or deactivating their GameObject; the overrides shown here
 * call the base version first and then do their own setup.
 */
namespace BeastBreaker.UI
{
    using UnityEngine;

    public abstract class MenuView : MonoBehaviour
    {
        public virtual void Show()
        {
            gameObject.SetActive(true);
        }

        public virtual void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
