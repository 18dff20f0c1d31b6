/*
 * Clears every active view except the main one and resets both stacking records.
 */
using System.Collections.Generic;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 回到主界面：关闭主界面以外的所有界面，清掉打开记录，主界面没开就打开它
    /// </summary>
    public class ReturnToMainUICommand : UIBaseCommand
    {
        private const UIDefine.Name MainUIName = UIDefine.Name.BallMain;

        public override void Execute()
        {
            // The loop walks backward so that RemoveAt does not shift entries it has not visited
            // yet.
            for (int i = UIModel.ActiveUIViews.Count - 1; i >= 0; i--)
            {
                var uiLoadState = UIModel.ActiveUIViews[i];
                if (null == uiLoadState || MainUIName == uiLoadState.UIName)
                {
                    continue;
                }
                UIModel.ActiveUIViews.RemoveAt(i);
                if (null != uiLoadState.UIView)
                {
                    uiLoadState.UIView.Hide(true);
                }
            }
            UIModel.FullScreenUINames.Clear();
            UIModel.PopupUINames.Clear();

            // If the main UI must be opened, the records stay empty for the open command's
            // callback to fill. Otherwise they are rebuilt here and raycasts are turned back on,
            // because opening a popup over the main UI turns them off.
            UIView mainUIView = UIModel.GetActiveUI(MainUIName);
            if (null == mainUIView)
            {
                UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = MainUIName });
                return;
            }
            UIModel.FullScreenUINames.Add(MainUIName);
            UIModel.PopupUINames[MainUIName] = new List<UIDefine.Name>();
            mainUIView.IsBlocksRaycasts = true;
        }
    }
}
