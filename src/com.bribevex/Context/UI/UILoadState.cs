/*
 * Record for one UI that ties its name, config and view to its prefab loader. DoDispose destroys
 * the view before releasing the loader, and it clears the view reference so a second call skips
 * DestroyUI.
 */
using com.bribevex.Common;
using com.bribevex.SDK;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 一个界面的加载状态：名字、配置、视图及其预设加载器
    /// </summary>
    public class UILoadState
    {
        public UIDefine.Name UIName { get; set; }

        public UIConfig.UIData UIData { get; set; }

        public UIView UIView { get; set; }

        public AbstractResourceLoader UIResourceLoader;

        /// <summary>
        /// 销毁界面（画布、视图，中介随视图移除）并释放预设
        /// </summary>
        public void DoDispose()
        {
            if (null != UIView)
            {
                UIView.DestroyUI();
                UIView = null;
            }
            AbstractResourceLoader.Release(ref UIResourceLoader);
        }
    }
}
