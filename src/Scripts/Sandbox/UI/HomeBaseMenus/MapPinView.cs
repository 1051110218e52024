/*
 * Wraps the Image on the same GameObject so callers can toggle its visibility and change its tint.
 */
namespace BeastBreaker.UI
{
    using UnityEngine;
    using UnityEngine.UI;

    public class MapPinView : MonoBehaviour
    {
        private Image image;

        private void Awake()
        {
            // Cached in Awake, so SetVisible and SetColor rely on Awake having run and on an Image
            // being present.
            image = GetComponent<Image>();
        }

        public void SetVisible(bool visible)
        {
            image.enabled = visible;
        }

        public void SetColor(Color color)
        {
            image.color = color;
        }
    }
}
