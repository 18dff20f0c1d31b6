/*
 * Returns the app's package identifier by reading Unity's Application.identifier.
 */
using UnityEngine;

namespace com.bribevex.nativecode
{
    /// <summary>
    /// 原生接口
    /// </summary>
    public static class NativeCodeGlobalInterface
    {
        public static string GetPackageName()
        {
            return Application.identifier;
        }
    }
}
