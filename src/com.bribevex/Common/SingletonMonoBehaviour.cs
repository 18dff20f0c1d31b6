/*
 * Lazily resolves one component of type T: the cached reference first, then a scene search, then a
 * new GameObject carrying it. Subclasses choose whether the created object survives scene loads.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// MonoBehaviour 单例：取场景中已有的组件，没有则在自己的 GameObject 上创建
    /// </summary>
    public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_Instance;

        public static T Instance
        {
            get { return TouchInstance(false); }
        }

        protected static T TouchInstance(bool isPersistent)
        {
            // Unity's overloaded null check also treats a destroyed component as null, so a
            // destroyed instance is searched for again or recreated.
            if (null == s_Instance)
            {
                s_Instance = FindObjectOfType<T>();
            }
            if (null == s_Instance)
            {
                var go = new GameObject(typeof(T).Name);
                // 先设置 s_Instance 再激活，Awake 里访问 Instance 时不会重复创建
                go.SetActive(false);
                s_Instance = go.AddComponent<T>();
                if (isPersistent)
                {
                    DontDestroyOnLoad(go);
                }
                go.SetActive(true);
            }
            return s_Instance;
        }
    }
}
