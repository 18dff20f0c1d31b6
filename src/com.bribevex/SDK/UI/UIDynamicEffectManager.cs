/*
 * Spawns named UI effects from a fixed table that maps each name to a prefab path and a lifetime.
 * Each effect goes under the given parent, or under the UITop canvas when no parent is given. The
 * result is wrapped in a UIDynamicEffectController, whose Play schedules destruction. Destroy
 * removes an effect's object early.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 界面动态特效（飘字、气泡、连击）：在 parent 下（为空时在顶层画布上）实例化特效预设，显示一段时间后销毁
    /// </summary>
    public class UIDynamicEffectManager : Singleton<UIDynamicEffectManager>
    {
        // 特效 -> (预设路径, 显示秒数)
        private static readonly Dictionary<UIDynamicEffectName, KeyValuePair<string, float>> s_Effects = new Dictionary<UIDynamicEffectName, KeyValuePair<string, float>>
        {
            { UIDynamicEffectName.Prompt, new KeyValuePair<string, float>(PathUtils.CombinePath(PathUtils.PrefabsUIsWidgetsResourcePath, "Function/Prompt.prefab"), 2f) },
            { UIDynamicEffectName.QiPao, new KeyValuePair<string, float>(PathUtils.QiPaoResourcePath, 2f) },
            { UIDynamicEffectName.DoubleClick, new KeyValuePair<string, float>(PathUtils.CombinePath(PathUtils.PrefabsUIsWidgetsResourcePath, "Function/DoubleClick.prefab"), 1f) },
        };

        public IUIDynamicEffectController Open(UIDynamicEffectName effectName, Transform parent)
        {
            // The dictionary indexer throws KeyNotFoundException for a name that is not in
            // s_Effects.
            var effect = s_Effects[effectName];
            if (null == parent)
            {
                var canvas = Singleton<UIModel>.Instance.GetCanvas(SortingLayerType.UITop);
                // If the canvas is also missing, parent stays null and is passed on as is.
                parent = null == canvas ? null : canvas.transform;
            }
            var loader = RInstancePrefabLoader.Load(effect.Key, true, parent);
            // A failed load still returns a controller, with a null View, so Active reads false.
            return new UIDynamicEffectController(null == loader ? null : loader.InstanceAsset, effect.Value);
        }

        public void Destroy(IUIDynamicEffectController controller)
        {
            var effectController = controller as UIDynamicEffectController;
            // Controllers of any other implementation, or without a view, are ignored.
            if (null != effectController && null != effectController.View)
            {
                Object.Destroy(effectController.View);
            }
        }
    }
}
