/*
 * Keeps mod prefabs under one hidden root that stays inactive and lasts across scene loads.
 * Objects are stored by case-insensitive name so they can be fetched later.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UModLoader
{
    public sealed class UPool
    {
        private static UPool instance;
        private readonly GameObject root;
        /// <summary>
        /// The single instance and its root GameObject are created on first access.
        /// </summary>
        public static UPool MyPool => instance ?? (instance = new UPool());
        private readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>(System.StringComparer.OrdinalIgnoreCase);
        private UPool()
        {
            root = new GameObject("Modernization prefab pool");
            // Because the root is inactive, anything parented under it stays inactive in the
            // hierarchy until it is moved out.
            root.SetActive(false);
            root.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(root);
        }
        public GameObject AddObject(string name, GameObject original, bool clone = true, HideFlags flags = HideFlags.DontSave)
        {
            // When clone is false, the original itself is moved under the root and renamed.
            GameObject item = clone ? UnityEngine.Object.Instantiate(original, root.transform) : original;
            item.transform.SetParent(root.transform, false);
            item.name = "Modernization/" + name;
            item.hideFlags = flags;
            // A name that is already stored, in any letter case, makes Add throw.
            objects.Add(name, item);
            return item;
        }
        /// <summary>
        /// This throws KeyNotFoundException for a name that was never added.
        /// </summary>
        public GameObject GetObject(string name) => objects[name];
        /// <summary>
        /// The copy goes under the inactive root but is not stored in the lookup and keeps the name
        /// Instantiate gave it.
        /// </summary>
        internal GameObject ClonePrivate(GameObject original)
        {
            var copy = UnityEngine.Object.Instantiate(original, root.transform);
            copy.hideFlags = HideFlags.DontSave;
            return copy;
        }
    }
}
