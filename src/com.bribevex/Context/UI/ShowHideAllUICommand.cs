/*
 * Switches the canvas object of each active view on or off, skipping entries that have no view or
 * canvas. The active list and the stacking records are left unchanged, so hidden views still count
 * as open.
 */
using com.bribevex.SDK;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 显示或隐藏所有打开的界面（只开关画布，界面仍然打开）
    /// </summary>
    public class ShowHideAllUICommand : UIBaseCommand
    {
        [Inject]
        public bool IsShow { get; set; }

        public override void Execute()
        {
            foreach (var uiLoadState in UIModel.ActiveUIViews)
            {
                if (null != uiLoadState && null != uiLoadState.UIView && null != uiLoadState.UIView.Canvas)
                {
                    GameObjectHelper.SetActiveSilent(uiLoadState.UIView.Canvas.gameObject, IsShow);
                }
            }
        }
    }
}
