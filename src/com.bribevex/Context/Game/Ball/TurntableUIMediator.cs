/*
 * Connects the turntable view to its buttons and signals. OnRegister subscribes OnClick to the
 * view's click signal, BallTurnSetGoldSignal to View.SetGold, and BallTurnStartLotterySignal to
 * View.StartLottery. It then maps four buttons: Quit plays the sound and calls
 * TurntableEvent(false), which closes the UI unless the pointer is spinning. The mask only plays
 * the sound. The spin and claim buttons call view methods. OnRemove calls base first, then removes
 * the three listeners and clears the map.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using strange.extensions.mediation.impl;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// 转盘界面
    /// </summary>
    public class TurntableUIMediator : BallBaseUIMediator
    {
        /// <summary>
        /// View对象
        /// </summary>
        [Inject] public TurntableUIView View { set; get; }

        /// <summary>
        /// 注册
        /// </summary>
        public override void OnRegister()
        {
            //绑定点击事件
            View.OnClickSignal.AddListener(OnClick);
            //绑定信号
            SignalManager.ViewSignalManager.BallTurnSetGoldSignal.AddListener(View.SetGold);

            //绑定信号
            SignalManager.ViewSignalManager.BallTurnStartLotterySignal.AddListener(View.StartLottery);
            ////绑定View点击事件
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>
            {
                //返回点击
                { View.Quit, () =>
                    {
                        //音效
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        //关闭界面
                        View.TurntableEvent(false);
                    }
                },
                //关闭遮罩
                { View.Close,()=>
                    {
                        //音效
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    }
                },
                //开始转动按钮
                { View.StartTurn,()=>
                    {
                        // No sound is played here because StartTurntableEvent plays the button
                        // sound itself before choosing the debug, video or reload path.
                        View.StartTurntableEvent();
                    }
                },
                //领取按钮
                { View.LingQu,()=>
                    {
                        // LingQuEvent plays its own sound. It opens the coin reward screen,
                        // increments TurntableRewardTimes and refreshes the progress and gold
                        // display.
                        View.LingQuEvent();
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
            SignalManager.ViewSignalManager.BallTurnSetGoldSignal.RemoveListener(View.SetGold);

            //解绑信号
            SignalManager.ViewSignalManager.BallTurnStartLotterySignal.RemoveListener(View.StartLottery);

            ////清空事件回调
            ViewEventTriggerActions = null;
        }
    }
}
