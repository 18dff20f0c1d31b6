/*
 * JSON-serializable UI table with one entry per screen: its open mode, caching, auto-close time,
 * sorting layer, prefab path and 3D camera field of view. A lookup by UI name goes with it. The
 * lock-module list is a shared empty list.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Context.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// 界面配置（Configs/UIs/UIConfig.json）：每个界面的预设、层级、打开方式和缓存
    /// </summary>
    [Serializable]
    public class UIConfig : JsonData
    {
        [Serializable]
        public class UIData
        {
            // UIDefine.Name 的数值
            public int Id;
            public UIDefine.OpenType Type;
            public UIDefine.CacheType CacheType;
            // 额外缓存秒数，每次显示加 30
            public float ExtraCacheTime;
            // 大于 0 时显示这么多秒后自动关闭
            public float AutoHideTime;
            public SortingLayerType SortingLayerType;
            public string PrefabPath;
            public float UI3DCameraFieldOfView;
            public bool IsRecyleImmediatelyOnChangeScene;
        }

        public List<UIData> UIs = new List<UIData>();

        // 本游戏没有按功能解锁的界面，不需要推送预加载
        private static readonly List<UIData> s_LockModuleUIConfigs = new List<UIData>();

        public UIData Find(UIDefine.Name uiName)
        {
            // Matches by the enum's numeric value; no match gives null, and for duplicate IDs the
            // first entry wins.
            return UIs.Find(uiData => uiData.Id == (int)uiName);
        }

        public List<UIData> GetLockModuleUIConfigs()
        {
            // The same static list goes to every caller, so anything added to it is seen by all.
            return s_LockModuleUIConfigs;
        }
    }
}
