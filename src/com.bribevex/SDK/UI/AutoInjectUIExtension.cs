/*
 * Extension form of AutoInjectUI.TouchAutoInjectUI, so callers can write
 * go.TouchAutoInjectUI<T>().
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    public static class AutoInjectUIExtension
    {
        public static T TouchAutoInjectUI<T>(this GameObject go) where T : AutoInjectUI
        {
            return AutoInjectUI.TouchAutoInjectUI<T>(go);
        }
    }
}
