/*
 * Fills a two-button message box from its show parameters each time it is shown. It stores the
 * left and right callbacks that the mediator invokes, sets the title, tip and warning texts, and
 * labels the buttons from an optional table row.
 */
#pragma warning disable 1591

namespace com.bribevex.Context.UI
{
	using com.bribevex.SDK;
	using com.bribevex.SDK.UI;
	using UnityEngine;
	using Type = System.Type;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;
	
	using System;
	using com.bribevex.Common;

	public class MessageBoxUIView : UIBaseUIView
	{
		[AutoUIInject("Panel/LeftButton")]
		public EventTriggerListener LeftButton;
		[AutoUIInject("Panel/RightButton")]
		public EventTriggerListener RightButton;
		
		[AutoUIInject("Panel/Title/Text")]
		public Text Title;
		[AutoUIInject("Panel/TipText")]
		public Text TipText;
		[AutoUIInject("Panel/WarningTipText")]
		public Text WarningTipText;
		
		[AutoUIInject("Panel/LeftButton/Text")]
		public Text LeftBtnName;
		[AutoUIInject("Panel/RightButton/Text")]
		public Text RightBtnName;

		

		

	
		#region UI Components

		/// <summary>
		/// Either may be null, in which case the mediator's click handler only closes the box.
		/// </summary>
		public Action LeftButtonClickAction;
		public Action RightButtonClickAction;

		#endregion

		
		protected override void InitAfterShow()
		{
			base.InitAfterShow();
			Init();

		}

		// 初始化界面
		private void Init()
        {
            LeftButtonClickAction = ShowParams.GetParam<Action>((int)UIParamIndex.LeftBtnAction);
            RightButtonClickAction = ShowParams.GetParam<Action>((int)UIParamIndex.RightBtnAction);

            // A missing text parameter falls back to an empty string, which clears any text left
            // from an earlier showing.
            Title.text = ShowParams.GetParam<string>((int)UIParamIndex.Title, string.Empty);
            TipText.text = ShowParams.GetParam<string>((int)UIParamIndex.TipText,string.Empty);
            WarningTipText.text = ShowParams.GetParam<string>((int)UIParamIndex.WarningTipText,string.Empty);
            TableTemplateMessageBox messageBox = ShowParams.GetParam<TableTemplateMessageBox>((int)UIParamIndex.TableShowData);
            // Without a table row the button labels keep whatever text they had before.
            if (messageBox == null)
                return;
            LeftBtnName.text = messageBox.CancelText;
            RightBtnName.text = messageBox.ConfirmText;
			

		}
	}
}
