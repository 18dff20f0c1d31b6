/*
 * Withdrawal-record view whose show initialisation adds nothing to the ball base view. It only
 * declares a close-button listener.
 */
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// 提现记录界面UIView
    /// </summary>
    public class RedPacketTiXianJiLuUIView : BallBaseUIView
    {
        /// <summary>
        /// 返回按钮UI
        /// </summary>
        [AutoUIInject("Panel/Close")] public EventTriggerListener Quit = null;

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void InitAfterShow()
        {
            // Only the base initialisation runs when shown.
            base.InitAfterShow();
        }
    }
}
