/*
 * Binds the phone-credit activity view to its signals. View clicks go to OnClick, the sign and
 * draw-result signals go straight to view methods, and three buttons get actions. OnRemove undoes
 * each binding, so AddListener and RemoveListener must be given the same methods.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.Game.Ball;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Activity
{
    public class ChipMainUIMediator : UIMediator
    {
        [Inject]
        public ChipMainUIView View { get; set; }

        [Inject]
        public ActivitySignalManager SignalManager { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            SignalManager.ViewSignalManager.RefreshChipDailySignSignal.AddListener(View.RefreshSign);
            SignalManager.ViewSignalManager.StartChipTurnSignal.AddListener(View.StartTurn);
            // The action map is set before base.OnRegister runs, and OnRemove clears it after
            // base.OnRemove.
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
            {
                {View.Quit, () => {
                    // Each button plays the click sound before its action.
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    //抽奖次数变了，主界面的话费红点跟着刷新
                    Singleton<BallSignalManager>.Instance.ViewSignalManager.BallRefreshPhoneSignal.Dispatch();
                }},
                {View.SignButton, () => {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    View.SignEvent();
                }},
                {View.Draw, () => {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    View.DrawEvent();
                }},
            };
            base.OnRegister();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            // Removal uses the same method groups as registration, so the delegates compare equal
            // and each listener is found.
            View.OnClickSignal.RemoveListener(OnClick);
            SignalManager.ViewSignalManager.RefreshChipDailySignSignal.RemoveListener(View.RefreshSign);
            SignalManager.ViewSignalManager.StartChipTurnSignal.RemoveListener(View.StartTurn);
            ViewEventTriggerActions = null;
        }
    }
}
