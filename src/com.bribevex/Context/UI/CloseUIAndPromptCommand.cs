/*
 * Closes one UI. Removes its load state from the active list and hides it, while the scene loading
 * UI is only hidden. Closing a popup gives input back to the top UI and removes the popup from the
 * newest full-screen UI's popup list. Closing a full-screen UI removes it from the history,
 * dispatches a close for each of its popups, drops its popup list and asks
 * BackOpenFormerUIsCommand to reopen the previous UI.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.Config;
using UnityEngine;

namespace com.bribevex.Context.UI
{
	/// <summary>
	/// 关闭一个界面，并且提示有上一个界面
	/// 需要特殊处理场景loading界面
	/// 流程主要是：去除model里面的信息，并关闭界面，如果还有上一个界面，那么弹出界面
	/// </summary>
	public class CloseUIAndPromptCommand : UIBaseCommand
	{
		[Inject]
		public UIDefine.Name UIName { get; set; }

		public override void Execute()
		{
			if (UIDefine.Name.SceneLoading == UIName)
			{
				CloseSceneLoadingUI();
				return;
			}
			// 在Model里面移除
			UILoadState uiLoadState = UIModel.GetActiveUILoadState(UIName);
			// A name that is not open is ignored, so closing twice does nothing the second time.
			if (null == uiLoadState)
			{
				return;
			}
			UIModel.ActiveUIViews.Remove(uiLoadState);

			// 去除模型
			if (null != uiLoadState.UIView)
			{
				uiLoadState.UIView.Hide(true);
			}

			// popup关闭后让下面的界面可点击，并从所属全屏界面的弹出列表里去掉
			if (uiLoadState.UIData.Type == UIDefine.OpenType.PopUp)
			{
				// This runs after the removal, so the top active UI is the one that was beneath
				// the closed popup.
				UIView uiView = UIModel.GetTopActiveUI();
				if (uiView)
				{
					uiView.IsBlocksRaycasts = true;
				}
				if (UIModel.FullScreenUINames.Count > 0)
				{
					UIModel.PopupUINames[UIModel.FullScreenUINames[UIModel.FullScreenUINames.Count - 1]].Remove(UIName);
				}
				return;
			}

			// 一级界面往下提示
			var openType = uiLoadState.UIData.Type;
			if (openType == UIDefine.OpenType.ScreenShot || openType == UIDefine.OpenType.Normal)
			{
				UIModel.FullScreenUINames.Remove(UIName);
				// The popup list is removed only after this loop has dispatched a close for each
				// popup.
				foreach (var uiname in UIModel.PopupUINames[UIName])
				{
					UISignalManager.CloseUISignal.Dispatch(uiname);
				}
				UIModel.PopupUINames.Remove(UIName);
				// The invalid name means that if the history is empty, nothing is opened as a
				// fallback.
				UISignalManager.BackOpenFormerUIsSignal.Dispatch(TypeUtils.GetEnumInvalid<UIDefine.Name>());
			}
		}

		/// <summary>
		/// 关闭场景loading界面
		/// </summary>
		private void CloseSceneLoadingUI()
		{
			if (null == UIModel.SceneLoadingUILoadState || null == UIModel.SceneLoadingUILoadState.UIView)
			{
				return;
			}
			UIModel.SceneLoadingUILoadState.UIView.Hide(true);
		}
		}
}
