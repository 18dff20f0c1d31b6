/*
 * Font release hook for a UI subtree; the body is empty, so the call has no effect.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 动态字体：界面都用预设里的字体，没有动态加载的字体需要释放
    /// </summary>
    public static class RFontLoader
    {
        public static void ReleaseAllFonts(Transform transform)
        {
        }
    }
}
