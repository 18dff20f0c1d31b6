/*
 * Run before a scene change. Hides each active UI from newest to oldest, skipping null entries and
 * null views, then clears the active list and both name histories so BackOpenFormerUIsCommand has
 * nothing to reopen. The scene loading UI, held in SceneLoadingUILoadState, is left alone.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.UI
{
	/// <summary>
	/// 换场景前调用，关闭所有界面
	/// </summary>
	public class CloseAllUIBeforeChangeSceneCommand : UIBaseCommand
	{
		public override void Execute()
		{
			for (int i = UIModel.ActiveUIViews.Count - 1; i >= 0; i--)
			{
				if (null == UIModel.ActiveUIViews[i] || null == UIModel.ActiveUIViews[i].UIView)
				{
					continue;
				}
				UIModel.ActiveUIViews[i].UIView.Hide(true);
			}

			// 这个会自动销毁，只需要移除
			UIModel.ActiveUIViews.Clear();
			UIModel.FullScreenUINames.Clear();
			UIModel.PopupUINames.Clear();
		}
	}
}
