/*
 * Ordered bands of sort values running from Lowest at -100 to DefaultPlus13D at 102. Plus members
 * step by one inside a band. The UI bands start at 20, 30 and 40, leaving room between them, and
 * the two 3D members sit above Highest.
 */
namespace com.bribevex.Common
{
    public enum SortingLayerType
    {
        Lowest = -100,

        // 地形
        Terrain = -5,
        // UI背景
        UILowest = -4,
        UIBackground = -3,
        UIBackgroundPlus1 = -2,
        UIBackgroundPlus2 = -1,

        Default = 0,
        DefaultPlus1 = 1,
        DefaultPlus2 = 2,
        DefaultPlus3 = 3,
        DefaultPlus4 = 4,
        DefaultPlus5 = 5,
        DefaultPlus6 = 6,
        DefaultPlus7 = 7,
        DefaultPlus8 = 8,
        DefaultPlus9 = 9,
        DefaultPlus10 = 10,

        // 界面主层，弹出界面依次往上一层
        MainLayer = 11,
        // 区域信息提示
        AreaInfoTips = 12,

        // UI中间
        UIForeground = 20,
        UIForegroundPlus1 = 21,
        UIForegroundPlus2 = 22,

        // UI顶部
        UITop = 30,
        UITopPlus1 = 31,
        UITopPlus2 = 32,

        // 高亮
        UIHighlight = 40,

        Highest = 100,

        Default3D = 101,
        DefaultPlus13D = 102,
    }
}
