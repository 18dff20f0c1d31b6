/*
 * A static pool of GameObjects keyed by resource path. createPrefab returns a pooled instance for
 * the path if one exists; otherwise it instantiates from a cached prefab, loading that prefab
 * through Resources.Load the first time. deletePrefab returns an instance to its path's list and
 * detaches it from its parent. A path with no pooled instances has no key in instanceMap, which is
 * what lets createPrefab fall through to instantiation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Context.Game3D.manager
{
    public class PrefabPool3DManager
    {
        private static Dictionary<string, List<GameObject>> instanceMap;

        private static Dictionary<string, GameObject> prefabMap;

        /// <summary>
        /// Safe to call repeatedly, and createPrefab calls it. deletePrefab does not call it, so
        /// some createPrefab call must come first.
        /// </summary>
        public static void init()
        {
            if (instanceMap != null) return;
            
            instanceMap = new Dictionary<string, List<GameObject>>();
            
            prefabMap = new Dictionary<string, GameObject>();
        }

        /// <summary>
        /// The returned object is detached here but not deactivated. A key holding a null list is
        /// replaced with a new list.
        /// </summary>
        public static void deletePrefab(string path, GameObject obj)
        {
            List<GameObject> list;

            if (instanceMap.ContainsKey(path))
            {
                instanceMap.TryGetValue(path, out list);
                if (list != null)
                {
                    list.Add(obj);

                    obj.transform.parent = null;
                    return;
                }
                instanceMap.Remove(path);
            }

            list = new List<GameObject>();

            list.Add(obj);

            obj.transform.parent = null;

            instanceMap.Add(path, list);
        }

        /// <summary>
        /// Pooled instances come out first-in first-out from index 0. The key is removed once its
        /// list empties, so the next request for that path instantiates a new object.
        /// </summary>
        public static GameObject createPrefab(string path)
        {
            init();

            List<GameObject> list;

            if (instanceMap.ContainsKey(path))
            {
                if (instanceMap.TryGetValue(path, out list))
                {
                    var obj = list[0];

                    list.RemoveAt(0);

                    if (list.Count <= 0)
                    {
                        instanceMap.Remove(path);
                    }
                    return obj;
                }
                return null;
            }


            GameObject prefab;

            if (prefabMap.ContainsKey(path))
            {
                if (prefabMap.TryGetValue(path, out prefab))
                {
                    return UnityEngine.Object.Instantiate(prefab) as GameObject;
                }
                return null;
            }
            // Each path is loaded once; later calls instantiate from the cached prefab.
            prefab = Resources.Load<GameObject>(path);
            prefabMap.Add(path, prefab);

            return UnityEngine.Object.Instantiate(prefab) as GameObject;

        }
    }
}
