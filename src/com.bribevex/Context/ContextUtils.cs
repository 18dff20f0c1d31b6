/*
 * Starts contexts by creating a named GameObject that carries the root component. It also keeps a
 * list of model singletons, which TickModel advances on each call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Context
{
    public static class ContextUtils
    {
        // 已启动Context的模型单例
        public static readonly List<IModelSingleton> AllModelSingletons = new List<IModelSingleton>();

        public static TRoot StartContext<TRoot>() where TRoot : MonoBehaviour
        {
            // With no parent, the root sits at the scene's top level, and no model is registered.
            return StartContext<TRoot>(null, null);
        }

        // 在parent下创建根节点,根节点Awake时创建Context
        public static TRoot StartContext<TRoot>(Transform parent, IModelSingleton model) where TRoot : MonoBehaviour
        {
            if (null != model)
            {
                AllModelSingletons.Add(model);
            }
            GameObject rootGo = new GameObject(typeof(TRoot).Name);
            // Passing false keeps the new object's local transform values when it is attached
            // under the parent.
            rootGo.transform.SetParent(parent, false);
            return rootGo.AddComponent<TRoot>();
        }

        public static void TickModel(float deltaTimeInSecond)
        {
            // Count is read again on each pass of the loop, so a model added during a Tick is
            // ticked in the same call.
            for (int i = 0; i < AllModelSingletons.Count; ++i)
            {
                AllModelSingletons[i].Tick(deltaTimeInSecond);
            }
        }
    }
}
