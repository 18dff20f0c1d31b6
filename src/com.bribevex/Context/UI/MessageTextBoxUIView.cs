/*
 * Shows a scrollable help or warning text chosen by a type passed in the show parameters. The type
 * is mapped to a language id and the localized string is split on '|'. Each piece goes into one
 * text slot, unused slots are hidden, and the content is then restacked vertically.
 */
#pragma warning disable 1591

namespace com.bribevex.Context.UI
{
	using com.bribevex.SDK;
	using com.bribevex.SDK.UI;
	using System.Collections.Generic;
	using UnityEngine;
	using Type = System.Type;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;
	
	using System;
	using com.bribevex.Common;

	public class MessageTextBoxUIView : UIBaseUIView
	{
		[AutoUIInject]
		public EventTriggerListener Quit;
		[AutoUIInject("Panel/Scroll View/Viewport/Content")]
		public RectTransform Content;
		[AutoUIInject("Panel/Scroll View/Viewport/Content/WarningTipText?",0,2)]
		public Text[] WarningTipTexts;
		public enum MessageTextBoxType
		{
			CenterCity,
			Warning,
			MingJiang_Warning,
			ZhuangJiaConster_Warning,
			BossMaQiNuo_Warning,
			TankZhiHuan,
			NvShen,
			JiFenDuiHuan,
			World,
			YuanShuai,
			ZhenYing,
			TeJiZhiHuan,
			FanJiZhan,
			BeiSai,
			KuaFuSai,
			ZhanDiRanking,
			TuanXiao,
			JiaLiNingGuiZeShuoMing,
			JiaLiNingChanLiangAdd,
			BattlefieldAdviser,
			QuartetForHegemony,
		}
		/// <summary>
		/// Several types share one id, such as CenterCity, YuanShuai and ZhenYing with 44025, so
		/// they all show the same text.
		/// </summary>
		public static Dictionary<MessageTextBoxType, int> LanguageIds = new Dictionary<MessageTextBoxType, int>()
        {
       		{MessageTextBoxType.CenterCity,44025},
            {MessageTextBoxType.Warning, 44007},
            {MessageTextBoxType.MingJiang_Warning, 44008},
            {MessageTextBoxType.ZhuangJiaConster_Warning, 44010},
            {MessageTextBoxType.BossMaQiNuo_Warning, 44009},
            {MessageTextBoxType.TankZhiHuan, 44011},
            {MessageTextBoxType.NvShen, 44015},
            {MessageTextBoxType.JiFenDuiHuan, 44012},
            {MessageTextBoxType.World, 44013},
            {MessageTextBoxType.YuanShuai,44025},
            {MessageTextBoxType.ZhenYing,44025},
            {MessageTextBoxType.TeJiZhiHuan,44017},
            {MessageTextBoxType.FanJiZhan,44022},
            {MessageTextBoxType.BeiSai,44018},
			{MessageTextBoxType.KuaFuSai,44019},
            {MessageTextBoxType.ZhanDiRanking,44023},
			{MessageTextBoxType.TuanXiao,44024},
			{MessageTextBoxType.JiaLiNingGuiZeShuoMing,44026},
			{MessageTextBoxType.JiaLiNingChanLiangAdd,44027},
			{MessageTextBoxType.BattlefieldAdviser,44028},
			{MessageTextBoxType.QuartetForHegemony,44033},
			};
		

	
		#region UI Components

		#endregion

		protected override void InitAfterShow()
		{
			base.InitAfterShow();
			// Falls back to Warning when no type is passed.
			MessageTextBoxType type = ShowParams.GetParam<MessageTextBoxType>((int)UIParamIndex.MessageTextBoxType, MessageTextBoxType.Warning);
			SetText(type);
		}

		public void SetText(MessageTextBoxType type)
        {
            // An unmapped type is logged, and the slots keep whatever they showed before.
            if (!LanguageIds.ContainsKey(type))
            {
                LogManager.LogError("LanguageIds not type: ", type, "  please add!!");
                return;
            }
            string[] datas = LanguageManager.ToContent(LanguageIds[type]).Split('|');
            // For example, with the text 'A|B' and three slots, slots 0 and 1 show A and B and
            // slot 2 is hidden; any pieces beyond the slot count are dropped.
            for (int i = 0; i < WarningTipTexts.Length; i++)
            {
                if (i < datas.Length)
                    LanguageManager.SetText(WarningTipTexts[i], datas[i]);

                WarningTipTexts[i].gameObject.SetActiveSilent(i < datas.Length);
            }

            // Restacks the content's children vertically after the slots' visibility has changed.
            Content.SortChildrenPositionVertically();
        }
	}
}
