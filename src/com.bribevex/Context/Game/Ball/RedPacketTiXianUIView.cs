/*
 * Withdrawal view that shows the player's cash and four selectable amounts, 100, 200, 300 and 500.
 * On show it selects the first amount and shows RedPacketManager's current money. Later money
 * updates arrive through RefreshMoney, and tile taps arrive through SelectMoneyEvent from the
 * mediator. SelectMoneyNum is the value the withdrawal button reads. RedPacketTiXianMoney is a
 * single tile that switches a selection marker and its amount colour.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.RedPacket;
using com.bribevex.SDK.UI;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// 提现界面UIView
    /// </summary>
    public class RedPacketTiXianUIView : BallBaseUIView
    {
        /// <summary>
        /// 返回按钮UI
        /// </summary>
        [AutoUIInject("Panel/Back")] public EventTriggerListener Quit = null;

        /// <summary>
        /// 提现按钮UI
        /// </summary>
        [AutoUIInject("Panel/TiXianPanel/TiXianBtn")] public EventTriggerListener TiXianBtn = null;

        /// <summary>
        /// 提现记录UI
        /// </summary>
        [AutoUIInject("Panel/CurMoney/TiXian")] public EventTriggerListener TiXianJiLu = null;

        /// <summary>
        /// 现金UI
        /// </summary>
        [AutoUIInject("Panel/CurMoney/Money")] public Text Money = null;

        /// <summary>
        /// 金额元素UI
        /// </summary>
        [AutoUIInject("Panel/TiXianPanel/Moneys/Money?", 0, 4)] public RedPacketTiXianMoney[] Moneys = null;

        /// <summary>
        /// 金额元素事件
        /// </summary>
        [AutoUIInject("Panel/TiXianPanel/Moneys/Money?", 0, 4)] public EventTriggerListener[] SelectMoney = null;

        /// <summary>
        /// 选中的金额
        /// </summary>
        public int SelectMoneyNum = 100;

        /// <summary>
        /// 金额choose
        /// </summary>
        private int[] _moneys = { 100, 200, 300, 500 };

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void InitAfterShow()
        {
            // The base initialisation runs before the tiles and text are touched.
            base.InitAfterShow();

            //默认示选中
            SelectMoneyEvent(0);

            // Only the initial value is read here; later changes come in through the refresh
            // signal.
            RefreshMoney(RedPacketManager.Instance.playerMoney);
        }

        /// <summary>
        /// 刷新现金
        /// </summary>
        /// <param name="money"></param>
        public void RefreshMoney(float money)
        {
            // The amount is formatted into the CurMoney dictionary string.
            Money.text = ManagerMediator.TextDict.GetString(TextDictType.CurMoney, money);
        }

        /// <summary>
        /// 选中金额事件
        /// </summary>
        /// <param name="index"></param>
        public void SelectMoneyEvent(int index)
        {
            // The index must be 0 to 3, because _moneys has four entries; for example, index 2
            // gives 300.
            SelectMoneyNum = _moneys[index];

            // Each tile is refreshed, so with a valid index exactly one of them is highlighted.
            for (int i = 0; i < Moneys.Length; i++)
            {
                // Only the tile whose position equals index gets true.
                Moneys[i].Refresh(i == index);
            }
        }
    }

    /// <summary>
    /// 成语钱控件获取
    /// </summary>
    public class RedPacketTiXianMoney : UIElementView
    {
        /// <summary>
        /// 选中图片
        /// </summary>
        [AutoUIInject("Select")] public GameObject Select = null;

        /// <summary>
        /// 提现金额
        /// </summary>
        [AutoUIInject("TiXianJinE")] public Text TiXianJinE = null;

        /// <summary>
        /// 传入父节点和点击Delegate
        /// </summary>
        public RedPacketTiXianMoney(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate) { }

        /// <summary>
        /// 刷新显示
        /// </summary>
        /// <param name="isSelect"></param>
        public void Refresh(bool isSelect)
        {
            // The selection marker is visible only on the chosen tile.
            GameObjectHelper.SetActiveSilent(Select, isSelect);
            // Chosen text turns white; all others turn orange.
            TiXianJinE.color = isSelect ? StringUtils.ColorWhite : StringUtils.ColorOrange;
        }
    }
}
