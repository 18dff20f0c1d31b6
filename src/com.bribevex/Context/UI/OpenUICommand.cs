/*
 * Opens a UI by name. A view that is already active is shown again with the new parameters.
 * Otherwise the model's CreateUIView coroutine runs, and its callback decides where the new view
 * sits. Stacking is tracked in FullScreenUINames, whose last item is the current screen, and in
 * PopupUINames, which maps each screen to the popups opened over it.
 */
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 打开一个界面：创建（或从缓存取出）后显示
    /// 全屏界面（Normal/ScreenShot）隐藏上一个全屏界面及其弹出界面（名字留在记录里，关闭时再打开）；
    /// 弹出界面（PopUp）叠在最上面的界面上，并记在当前全屏界面下；场景 loading 界面单独保存
    /// </summary>
    public class OpenUICommand : UIBaseCommand
    {
        public class CommandParam
        {
            public UIDefine.Name UIName;
            public object[] ShowParams;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            var param = Param;
            var uiModel = UIModel;
            // SceneLoading is never added to ActiveUIViews below, so it has to be looked up in its
            // own slot.
            UIView activeUIView = UIDefine.Name.SceneLoading == param.UIName
                ? (null == uiModel.SceneLoadingUILoadState ? null : uiModel.SceneLoadingUILoadState.UIView)
                : uiModel.GetActiveUI(param.UIName);
            if (null != activeUIView)
            {
                // 已经打开：用新参数刷新
                activeUIView.Show(true, param.ShowParams);
                return;
            }

            // Creation runs as a coroutine, so all the stacking below happens in the callback,
            // after Execute has returned.
            ContextEntranceUtils.StaticStartCoroutine(uiModel.CreateUIView(param.UIName,
                delegate(UILoadState uiLoadState)
                {
                    UIView uiView = uiLoadState.UIView;
                    if (null == uiView)
                    {
                        LogManager.LogError("Can not instantiate ui ", param.UIName);
                        return;
                    }

                    if (UIDefine.Name.SceneLoading == param.UIName)
                    {
                        uiModel.SceneLoadingUILoadState = uiLoadState;
                        uiView.Show(true, param.ShowParams);
                        return;
                    }

                    var openType = uiLoadState.UIData.Type;
                    if (openType == UIDefine.OpenType.PopUp)
                    {
                        // The current top view stops blocking raycasts. This happens before the
                        // popup is added, so GetTopActiveUI still returns the view underneath.
                        var topUIView = uiModel.GetTopActiveUI();
                        if (topUIView)
                        {
                            topUIView.IsBlocksRaycasts = false;
                        }
                        // With no screen recorded, the popup is shown but recorded under no
                        // screen. The index lookup relies on every recorded screen having a list,
                        // which both this Normal branch and ReturnToMainUICommand create.
                        if (uiModel.FullScreenUINames.Count > 0)
                        {
                            uiModel.PopupUINames[uiModel.FullScreenUINames[uiModel.FullScreenUINames.Count - 1]].Add(param.UIName);
                        }
                    }
                    else if (openType == UIDefine.OpenType.Normal || openType == UIDefine.OpenType.ScreenShot)
                    {
                        if (uiModel.FullScreenUINames.Count > 0)
                        {
                            var formerUIName = uiModel.FullScreenUINames[uiModel.FullScreenUINames.Count - 1];
                            // For example, with BallMain open and the popup BallSetting over it,
                            // opening BallTable hides both. The list becomes [BallMain,
                            // BallTable], and BallTable gets an empty popup list.
                            HideUI(formerUIName);
                            foreach (var popupUIName in uiModel.PopupUINames[formerUIName])
                            {
                                HideUI(popupUIName);
                            }
                        }
                        // Remove followed by Add moves an existing name to the end, so each name
                        // appears only once.
                        uiModel.FullScreenUINames.Remove(param.UIName);
                        uiModel.FullScreenUINames.Add(param.UIName);
                        uiModel.PopupUINames[param.UIName] = new List<UIDefine.Name>();
                    }

                    // UIs of type FullScreen take neither branch above, so they are only added to
                    // the active list here.
                    uiModel.ActiveUIViews.Add(uiLoadState);
                    uiView.Show(true, param.ShowParams);
                }));
        }

        // 隐藏一个打开的界面，但保留在全屏/弹出记录里
        private void HideUI(UIDefine.Name uiName)
        {
            // Names with no active view are ignored.
            UILoadState uiLoadState = UIModel.GetActiveUILoadState(uiName);
            if (null == uiLoadState)
            {
                return;
            }
            UIModel.ActiveUIViews.Remove(uiLoadState);
            if (null != uiLoadState.UIView)
            {
                uiLoadState.UIView.Hide(true);
            }
        }
    }
}
