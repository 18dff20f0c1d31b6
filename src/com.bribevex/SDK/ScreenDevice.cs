/*
 * Reports screen shape from the current Screen size: orientation, the long side divided by the
 * short side, and how far that ratio exceeds 16:9. Portrait and landscape give the same ratio
 * values.
 */
using System;
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 屏幕信息：横竖屏、刘海屏、与设计分辨率（16:9）的宽高比差
    /// </summary>
    public class ScreenDevice : Singleton<ScreenDevice>
    {
        private const float DesignRatio = 16f / 9f;

        // 长宽比超过 2:1 的屏幕视为刘海屏
        private const float NotchRatio = 2f;

        public bool IsLandscape
        {
            get { return Screen.width > Screen.height; }
        }

        public bool IsNotchInScreen
        {
            get { return ScreenRatio >= NotchRatio; }
        }

        public float ScreenRatioDiff
        {
            get { return ScreenRatio - DesignRatio; }
        }

        private static float ScreenRatio
        {
            // Example: 2340x1080 gives 2.1667, so IsNotchInScreen is true and ScreenRatioDiff is
            // about 0.389.
            get { return (float)Math.Max(Screen.width, Screen.height) / Math.Min(Screen.width, Screen.height); }
        }
    }
}
