/*
 * Holds the current entrance and a MonoBehaviour host, so code without its own MonoBehaviour can
 * start coroutines; EntranceRoot must be set before StaticStartCoroutine runs.
 */
using System.Collections;
using UnityEngine;

namespace com.bribevex.Common
{
    // 当前入口及其根节点,用于在非MonoBehaviour中启动协程
    public static class ContextEntranceUtils
    {
        public static Entrance Entrance { get; set; }

        public static MonoBehaviour EntranceRoot { get; set; }

        public static Coroutine StaticStartCoroutine(IEnumerator routine)
        {
            return EntranceRoot.StartCoroutine(routine);
        }
    }
}
