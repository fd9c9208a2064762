using UnityEngine;
using UnityEngine.UI;

namespace PelbeLor.Library
{
    /// <summary>
    /// Short forms the game uses on Unity objects.
    /// </summary>
    public static class UnityExtensions
    {
        public static void SetParent(this GameObject gameObject, Transform parent, bool worldPositionStays)
        {
            gameObject.transform.SetParent(parent, worldPositionStays);
        }

        public static void LocalPositionSetY(this Transform transform, float y)
        {
            Vector3 position = transform.localPosition;
            position.y = y;
            transform.localPosition = position;
        }

        /// <summary>
        /// Shows the sprite at the given alpha; with isNativeSize the image takes the sprite's own size, drawn at scale.
        /// </summary>
        public static void EnableSprite(this Image image, Sprite sprite, bool isNativeSize = false, float scale = 1f, float alpha = 1f)
        {
            image.sprite = sprite;
            if (isNativeSize)
            {
                image.SetNativeSize();
                image.rectTransform.localScale = new Vector3(scale, scale, 1f);
            }
            Color color = image.color;
            color.a = alpha;
            image.color = color;
            image.enabled = true;
        }

        public static void DisableSprite(this Image image)
        {
            image.enabled = false;
            image.sprite = null;
        }
    }
}
