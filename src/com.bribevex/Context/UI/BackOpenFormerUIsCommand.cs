/*
 * Reopens earlier UIs after a full-screen one closes. It walks FullScreenUINames from newest to
 * oldest, dropping any entry that cannot be reopened or is already open, along with its popup
 * list. It stops at the first entry that opens, reopens that entry's popups, and forgets any popup
 * that fails to open. If no full-screen entry remains, it opens EmptyUIName, provided that is a
 * defined enum value.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.UI
{
	public class BackOpenFormerUIsCommand : UIBaseCommand
	{
        /// <summary>
        /// Fallback UI to open when the full-screen history ends up empty.
        /// </summary>
        [Inject]
        public UIDefine.Name EmptyUIName { get; set; }

		public override void Execute()
		{
		    // Iterating backwards lets RemoveAt(i) run without shifting entries not yet visited.
		    for (int i = UIModel.FullScreenUINames.Count - 1; i >= 0; i--)
			{
				if (!UIView.CanBackOpenTo(UIModel.FullScreenUINames[i]) || !ShowUI(UIModel.FullScreenUINames[i]))
				{
                    UIModel.PopupUINames.Remove(UIModel.FullScreenUINames[i]);
					UIModel.FullScreenUINames.RemoveAt(i);
					continue;
				}

				// Failed popups are collected and removed after the loop, because removing them
				// inside the j loop would skip the next entry.
				List<UIDefine.Name> popupRemoveNames = new List<UIDefine.Name>();
                for (int j = 0; j < UIModel.PopupUINames[UIModel.FullScreenUINames[i]].Count; j++)
				{
					if (!UIView.CanBackOpenTo(UIModel.PopupUINames[UIModel.FullScreenUINames[i]][j]) || !ShowUI(UIModel.PopupUINames[UIModel.FullScreenUINames[i]][j]))
					{
						popupRemoveNames.Add(UIModel.PopupUINames[UIModel.FullScreenUINames[i]][j]);
					}
				}

				for (int j = 0; j < popupRemoveNames.Count; j++)
				{
                    UIModel.PopupUINames[UIModel.FullScreenUINames[i]].Remove(popupRemoveNames[j]);
				}
				// Only the most recent reopenable full-screen UI is restored.
				break;
			}
            //返回下一界面后其他界面被关，比如返回首界面，挑战的活动之类被关起来，就要起来
            if (UIModel.FullScreenUINames.Count <= 0 &&
                TypeUtils.IsEnumDefined(EmptyUIName))
            {
                UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = EmptyUIName});
            }
		}

        // 显示一个界面
		private bool ShowUI(UIDefine.Name uiName)
		{
			// An already active UI counts as a failure, so its history entry is dropped. The load
			// itself runs in a coroutine, so returning true means loading started; a failed load
			// is only logged.
			UIView uiView = UIModel.GetActiveUI(uiName);
			if (null != uiView)
			{
			    if (uiName != UIDefine.Name.Invalid)
			    {
					LogManager.LogError("返回打开一个已经打开的界面了", uiName);
			    }
                
				return false;
			}

			ContextEntranceUtils.StaticStartCoroutine(
                UIModel.CreateUIView(uiName,
				delegate(UILoadState uiLoadState)
				{
					UIView theUIView = uiLoadState.UIView;
					if (null == theUIView)
					{
						LogManager.LogError("Can not instantiate ui ", uiName);
						return;
					}

					var openType = UIModel.GetUIType(uiName);
					// Before a popup is added, the current top UI stops blocking raycasts, so only
					// the popup receives input; the close commands turn that back on.
					if (openType == UIDefine.OpenType.PopUp)
					{
						var topUIView = UIModel.GetTopActiveUI();
						if (topUIView)
						{
							topUIView.IsBlocksRaycasts = false;   
						}
					}
					UIModel.ActiveUIViews.Add(uiLoadState); 
					theUIView.Show(true);
				}));

			return true;
		}
	}
}
