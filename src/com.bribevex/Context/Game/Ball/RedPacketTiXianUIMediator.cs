/*
 * Connects the withdrawal view to sound, UI-closing and red-packet actions. OnRegister subscribes
 * the view's click signal to OnClick and the ball money signal to View.RefreshMoney. It then fills
 * one map from single buttons to actions and one from the amount-tile array to an index action,
 * and calls base.OnRegister only after both are filled. OnRemove calls base.OnRemove first, then
 * removes the same listeners and clears both maps.
 */
using com.bribevex.Common;
using com.bribevex.SDK.RedPacket;
using com.bribevex.SDK.UI;
using strange.extensions.mediation.impl;
using System;
using System.Collections.Generic;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// The Quit action plays the button sound and closes this UI by its UIName.
    /// </summary>
    public class RedPacketTiXianUIMediator : BallBaseUIMediator
    {
        /// <summary>
        /// View对象
        /// </summary>
        [Inject] public RedPacketTiXianUIView View { set; get; }

        /// <summary>
        /// 注册
        /// </summary>
        public override void OnRegister()
        {
            //绑定点击事件
            View.OnClickSignal.AddListener(OnClick);
            //绑定信号
            SignalManager.ViewSignalManager.BallMoenyRefreshSignal.AddListener(View.RefreshMoney);
            //绑定View点击事件
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>
            {
                //返回点击
                { View.Quit, () =>
                    {
                        //音效
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        //调用关闭界面信号
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);

                    }
                },
                //提现记录
                { View.TiXianJiLu, () =>
                    {
                        //音效
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);

                        // The record button plays the button sound and asks the red-packet manager
                        // for the cash record. No view state changes here.
                        RedPacketManager.Instance.RequestCashRecord(true);
                    }
                },
                //提现按钮
                { View.TiXianBtn, () =>
                    {
                        //音效
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        // Passes the currently chosen amount: 100 by default, or the last tapped
                        // tile's value afterwards, e.g. 300 after tile 2.
                        RedPacketManager.Instance.OpenCashTips(View.SelectMoneyNum);
                    }
                },
            };

            // Tile clicks are keyed by the whole SelectMoney array, and the action receives the
            // clicked element's position in it.
            ArrayViewEventTriggerActions = new Dictionary<EventTriggerListener[], Action<int>>
            {
                //成语钱点击
                { View.SelectMoney, (index) =>
                    {
                        // The index is forwarded unchanged, so SelectMoney, Moneys and the view's
                        // amount list must share the same order.
                        View.SelectMoneyEvent(index);
                    }
                }
            };

            //调用父类注册
            base.OnRegister();
        }

        /// <summary>
        /// 移除
        /// </summary>
        public override void OnRemove()
        {
            //调用父类移除
            base.OnRemove();

            //解绑信号
            View.OnClickSignal.RemoveListener(OnClick);
            //解绑信号
            SignalManager.ViewSignalManager.BallMoenyRefreshSignal.RemoveListener(View.RefreshMoney);
            //清空事件回调
            ViewEventTriggerActions = null;
            // Both maps are cleared here, after the signal listeners are removed.
            ArrayViewEventTriggerActions = null;
        }
    }
}
