/*
 * Instantiates a Resources prefab under a parent, where null means the scene root, and destroys
 * all children of a transform.
 */
using UnityEngine;

namespace Galletor.Hunter.Util
{
    public static class DisplayUtils
    {
        public static GameObject CreateUiToParent(string path, Transform parent)
        {
            var go = GameObject.Instantiate(Resources.Load<GameObject>(path));
            go.transform.SetParent(parent);
            return go;
        }

        public static void DestoryAllChildren(Transform parent)
        {
            // Counting down keeps the indexes valid even when a destroyed child leaves the list at
            // once.
            for (int i = parent.childCount - 1; i >= 0; i--)
                GameObject.Destroy(parent.GetChild(i).gameObject);
        }
    }
}
