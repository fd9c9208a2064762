using UnityEngine;

namespace PelbeLor.Library
{
    /// <summary>
    /// Makes a copy of a prefab, optionally under a parent; the generic forms return a component of the copy.
    /// </summary>
    public static class InstantiationHelper
    {
        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, null, false);
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Instantiate(original, parent, false);
        }

        /// <summary>
        /// worldPositionStays keeps the copy's world placement when it is put under the parent, as Transform.SetParent.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays)
        {
            GameObject clone = Object.Instantiate(original);
            if (parent != null)
            {
                clone.transform.SetParent(parent, worldPositionStays);
            }
            return clone;
        }

        public static T Instantiate<T>(GameObject original, Transform parent, bool worldPositionStays)
        {
            return Instantiate(original, parent, worldPositionStays).GetComponent<T>();
        }
    }
}
