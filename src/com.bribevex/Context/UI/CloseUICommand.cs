/*
 * Closes one UI and updates the UI history; the scene loading UI is only hidden. Unlike
 * CloseUIAndPromptCommand, closing a full-screen UI drops its popup list without closing those
 * popups. When IsNextVersion is false, it plays GuangBo after each close that found the UI open.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using com.bribevex.Common;
using com.bribevex.Context.Config;
using com.bribevex.Context.Game.GuangBo;
using UnityEngine;
using com.bribevex.SDK;

namespace com.bribevex.Context.UI
{
	/// <summary>
	/// 关闭一个界面
	/// 流程主要是：去除model里面的信息，并关闭界面，并前提提示当前最上面的界面Active
	/// 需要特殊处理场景loading界面
	/// </summary>
	public class CloseUICommand : UIBaseCommand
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

			// Reached only when the UI was active, so the scene loading UI and names that are not
			// open never trigger it.
			if (!ConfigManager.AppInfoConfig.IsNextVersion())
			{
				Singleton<GuangBoModel>.Instance.PlayGuangBo();
			}

			
			var openType = uiLoadState.UIData.Type;
			if (openType == UIDefine.OpenType.ScreenShot || openType == UIDefine.OpenType.Normal)
			{
				UIModel.FullScreenUINames.Remove(UIName);
				UIModel.PopupUINames.Remove(UIName);
				// Reopens the most recent remaining full-screen UI; the invalid name prevents any
				// fallback UI from opening.
				UISignalManager.BackOpenFormerUIsSignal.Dispatch(TypeUtils.GetEnumInvalid<UIDefine.Name>());
			}
			else if (openType == UIDefine.OpenType.PopUp)
			{
				// 这里让后面一个界面的Raycast有效起来
				UIView uiView = UIModel.GetTopActiveUI();
				if (uiView)
				{
					uiView.IsBlocksRaycasts = true;   
				}
				if (UIModel.FullScreenUINames.Count > 0)
				{
                    // Assumes the popup belongs to the newest full-screen UI, whose name must
                    // exist as a key in PopupUINames.
                    UIModel.PopupUINames[UIModel.FullScreenUINames[UIModel.FullScreenUINames.Count - 1]].Remove(UIName);
				}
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
