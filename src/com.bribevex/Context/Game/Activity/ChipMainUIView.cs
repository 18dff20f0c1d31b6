/*
 * Fills the sign-in row and lottery grid from two tables when shown, then keeps counts and sign
 * marks in step with ActivityModel. The sign and draw buttons only send requests, and the server's
 * answers come back through RefreshSign and StartTurn. A spin ends in OnLotteryEnd, which credits
 * fragments, opens the reward screen and clears the pending draw.
 */
using com.bribevex.Common;
using com.bribevex.Context.Game.Ball;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 话费活动主界面：每天签到领话费碎片（签到表 phone_sign），用抽奖次数在格子上转出奖励（格子表 phone_draw_show）
    /// </summary>
    public class ChipMainUIView : UIView
    {
        [Inject]
        public ActivityModel Model { get; set; }

        [AutoUIInject("Panel/Close")] public EventTriggerListener Quit;

        //碎片
        [AutoUIInject("Panel/PhoneChip/Value")] public Text PhoneChip;
        [AutoUIInject("Panel/RedChip/Value")] public Text RedChip;

        //签到
        [AutoUIInject("Panel/Sign/Day?/Day", 0, 7)] public Text[] SignDays;
        [AutoUIInject("Panel/Sign/Day?/Desc", 0, 7)] public Text[] SignDescs;
        [AutoUIInject("Panel/Sign/Day?/Icon", 0, 7)] public Image[] SignIcons;
        [AutoUIInject("Panel/Sign/Day?/Signed", 0, 7)] public GameObject[] SignedMarks;
        [AutoUIInject("Panel/Sign/SignButton")] public EventTriggerListener SignButton;

        //抽奖
        [AutoUIInject("Panel/Lottery")] public LotteryControl Lottery;
        [AutoUIInject("Panel/Lottery/Item?/Icon", 0, 6)] public Image[] ItemIcons;
        [AutoUIInject("Panel/Lottery/Item?/Name", 0, 6)] public Text[] ItemNames;
        [AutoUIInject("Panel/Lottery/Draw")] public EventTriggerListener Draw;
        [AutoUIInject("Panel/Lottery/Draw/Times")] public Text DrawTimes;

        //正在转的这次抽奖
        private GCPhoneDraw _draw;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplatePhoneSign>(delegate (TableTemplatePhoneSign row)
            {
                // Template IDs start at 1 for slot 0, and IDs outside the seven slots are skipped;
                // ID 3 fills slot 2.
                int index = row.TemplateId - 1;
                if (index < 0 || index >= SignDays.Length) return;
                SignDays[index].text = row.Day;
                SignDescs[index].text = row.Desc;
                RSpriteLoader.SetSprite(SignIcons[index], row.Icon);
            });
            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplatePhoneDrawShow>(delegate (TableTemplatePhoneDrawShow row)
            {
                // The same ID-to-slot mapping is used for the six lottery cells, and extra rows
                // are ignored.
                int index = row.TemplateId - 1;
                if (index < 0 || index >= ItemNames.Length) return;
                ItemNames[index].text = row.Name;
                RSpriteLoader.SetSprite(ItemIcons[index], row.Icon, false);
            });
            // The cell count comes from the table's row count, and Init is skipped while a spin is
            // under way.
            if (!Lottery.Spinning)
            {
                Lottery.Init(ManagerMediator.DataManager.GetTableRowCount<TableTemplatePhoneDrawShow>(), OnLotteryEnd);
            }
            // phoneSignDay counts the days signed, so the last signed index is one less; 0 days
            // gives -1, and no marks are shown.
            RefreshSign(Model.phoneSignDay - 1);
        }

        /// <summary>
        /// 刷新签到：第 0..lastSignedDayIndex 天已签，今天签过就藏起签到按钮；每签一天多一次抽奖
        /// </summary>
        public void RefreshSign(int lastSignedDayIndex)
        {
            // Remaining draws are recomputed first, so RefreshItems shows the current count.
            Model.SetChouJiangNums();
            for (int i = 0; i < SignedMarks.Length; i++)
            {
                // Example: lastSignedDayIndex 2 shows marks 0, 1 and 2 and hides the rest.
                GameObjectHelper.SetActiveSilent(SignedMarks[i], i <= lastSignedDayIndex);
            }
            // The button stays visible until phoneSignMs falls within today.
            GameObjectHelper.SetActiveSilent(SignButton.gameObject, !ManagerMediator.SystemTimeManager.IsToday(Model.phoneSignMs));
            RefreshItems();
        }

        private void RefreshItems()
        {
            PhoneChip.text = Model.PhoneChip.ToString();
            RedChip.text = Model.RedChip.ToString();
            DrawTimes.text = Model.HaveChouJiangTimes.ToString();
        }

        public void SignEvent()
        {
            // A second tap on the same day sends nothing.
            if (ManagerMediator.SystemTimeManager.IsToday(Model.phoneSignMs))
            {
                return;
            }
            ChipHandleMessage.SendPhoneSignMsg(Singleton<BallModel>.Instance.Level);
        }

        public void DrawEvent()
        {
            // A spin in progress blocks a new request, and with no draws left a prompt is shown
            // instead of a request.
            if (Lottery.Spinning)
            {
                return;
            }
            if (Model.HaveChouJiangTimes <= 0)
            {
                UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.PhoneNotLuckNumDes));
                return;
            }
            ChipHandleMessage.SendPhoneDrawMsg(Singleton<BallModel>.Instance.Level);
        }

        /// <summary>
        /// 服务器给出抽奖结果：转到结果格子
        /// </summary>
        public void StartTurn(GCPhoneDraw draw)
        {
            // The result is kept until the wheel stops, so OnLotteryEnd knows the reward amount.
            _draw = draw;
            RefreshItems();
            Lottery.StartTurn(3, draw.pos);
        }

        //停在格子上：碎片记到活动，金币由获得界面记到 BallModel
        private void OnLotteryEnd(int index)
        {
            // The stop index is zero-based, so the row ID is index + 1, matching the mapping in
            // InitAfterShow.
            TableTemplatePhoneDrawShow row = ManagerMediator.DataManager.GetTableData<TableTemplatePhoneDrawShow>(index + 1);
            // With no row or no pending draw, nothing is credited or shown.
            if (null == row || null == _draw)
            {
                return;
            }
            // Gold is left to the reward screen; other item types go through AddItem, which logs
            // any type that is not a fragment.
            if (ItemType.GOLD != row.ItemType)
            {
                Model.AddItem(row.ItemType, _draw.rewardNum);
            }
            UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
            {
                UIName = UIDefine.Name.BallGetSomethingSuccess,
                ShowParams = new object[] { row.ItemType, (float)_draw.rewardNum }
            });
            // Clearing the draw turns a repeated end callback into a no-op.
            _draw = null;
            RefreshItems();
        }
    }
}
