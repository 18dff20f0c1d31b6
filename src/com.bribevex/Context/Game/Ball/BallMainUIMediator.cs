/*
 * Connects BallMainUIView to the ball game's view signals and maps each of its buttons to an
 * action. OnRegister subscribes view methods to those signals, so dispatches from elsewhere (such
 * as the level-up panel's progress signal) update the main panel. It then fills
 * ViewEventTriggerActions before calling base.OnRegister. OnRemove calls base first, then removes
 * the same listeners and drops the action map. Several actions pause the red package check with
 * StopCheckRedPackage before leaving the main view, and two toggle a saved system setting.
 */
using System;
using System.Collections.Generic;
using com.bribevex.SDK;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.SDK.UI;
using UnityEngine;
using static com.bribevex.Context.UI.CloseUICommand;
using static com.bribevex.Context.UI.OpenUICommand;

namespace com.bribevex.Context.Game.Ball
{
    public class BallMainUIMediator : BallBaseUIMediator
    {
        [Inject]
        public BallMainUIView View { get; set; }
        public override void OnRegister()
        {
            // Each AddListener here has a matching RemoveListener in OnRemove, and the two lists
            // must be kept in step when a signal is added.
            View.OnClickSignal.AddListener(OnClick);
            SignalManager.ViewSignalManager.BallMainUIRedPacketRefreshSignal.AddListener(View.RedPacketButtonView.Refresh);
            SignalManager.ViewSignalManager.BallSetPanelStateSignal.AddListener(View.SetPanelState);
            SignalManager.ViewSignalManager.BallSetPanelProgressSignal.AddListener(View.SetLevelProgress);
            SignalManager.ViewSignalManager.BallSetPanelScoreSignal.AddListener(View.SetScore);
            SignalManager.ViewSignalManager.BallSetPanelBallNumSignal.AddListener(View.SetBallNum);
            SignalManager.ViewSignalManager.BallSetPanelCoinSignal.AddListener(View.SetItem);
            SignalManager.ViewSignalManager.BallSetPanelBeginnerGuidSignal.AddListener(View.SetBeginnerGuid);
            SignalManager.ViewSignalManager.BallSetPanelScaleSignal.AddListener(View.SetPanelScale);
            SignalManager.ViewSignalManager.BallRefreshPhoneSignal.AddListener(View.RefreshPhone);
            SignalManager.ViewSignalManager.BallRedPackGainSignal.AddListener(View.SetMoneyNum);
            SignalManager.ViewSignalManager.BallTurnTableNumRefreshSignal.AddListener(View.UpdateTurntableRemainTimes);
            // Each key is one of the view's button listeners and each value is the action that
            // runs for that button.
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
            {
                {View.PassRedPacket, () =>
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        // The pass red packet button passes true and the go-to-answer button
                        // passes false, both through PassRedPacketEvent.
                        View.PassRedPacketEvent(true);
                    }
                },
                {View.PassRedPacketGoToSnswer, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    View.PassRedPacketEvent(false); }
                },
                {View.GetRedPacket, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // This button only shows a prompt with the DontPassAllLevel text and opens
                    // nothing.
                    UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict .GetString(TextDictType.DontPassAllLevel)); }
                },
                {View.GeXingHua, () => {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // The red package check is stopped before the BallGeXingHua panel opens.
                    Model.StopCheckRedPackage();
                    UISignalManager.OpenUISignal.Dispatch(new Context.UI.OpenUICommand.CommandParam { UIName = UIDefine.Name.BallGeXingHua });
                    }
                },
                {View.ColorBall, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    View.ColorBallEvent(); }
                },
                {View.Turn, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    Model.StopCheckRedPackage();
                    UISignalManager.OpenUISignal.Dispatch(new Context.UI.OpenUICommand.CommandParam { UIName = UIDefine.Name.Turntable }); }
                },
                {View.ChangeTable, () => {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // changeTable is sent to the 3D responder with a null payload, and then the
                    // red package check stops.
                    com.bribevex.Common.Singleton<NResponder>.Instance.dispatchEvent("changeTable",null);
                    Model.StopCheckRedPackage();
                    }
                },
                {View.Boom,()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    View.BoomBallEvent(); }
                },
                {View.ZhenDong, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // The saved shake flag is flipped and persisted, and ZhenDongClose is shown
                    // when shaking is now off.
                    ManagerMediator.GameRecord.System.IsShakeEffectOn = !ManagerMediator.GameRecord.System.IsShakeEffectOn;
                    ManagerMediator.GameRecord.SaveSystem();
                    View.ZhenDongClose.SetActiveSilent(!ManagerMediator.GameRecord.System.IsShakeEffectOn); }
                },
                {View.Music, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // Sound works the same way: the flag is flipped and saved, and MusicClose is
                    // shown when sound is now off.
                    ManagerMediator.GameRecord.System.IsSoundEffectOn = !ManagerMediator.GameRecord.System.IsSoundEffectOn;
                    ManagerMediator.GameRecord.SaveSystem();
                    View.MusicClose.SetActiveSilent(!ManagerMediator.GameRecord.System.IsSoundEffectOn); }
                },
                {View.Restart, ()=>{
                    // Restart and GotoLevel play no button sound in the mediator and only call
                    // into the view.
                    View.RestartEvent(); }
                },
                {View.Setting, ()=>{
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    UISignalManager.OpenUISignal.Dispatch(new Context.UI.OpenUICommand.CommandParam { UIName = UIDefine.Name.BallSetting }); }
                },
                {View.GotoLevel, ()=>{
                    View.GotoLevelEvent(); }
                },
                {View.Phone, () => {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // ChipMain is opened through the UISignalManager singleton rather than the
                    // UISignalManager member that the other buttons use.
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam() { UIName = UIDefine.Name.ChipMain });
                    }
                },
                {View.btn_Money, () => {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    UISignalManager.OpenUISignal.Dispatch(new CommandParam() { UIName = UIDefine.Name.RedPacketTiXian });
                    }
                }
            };
            base.OnRegister();
        }

        public override void OnRemove()
        {
            // Here base.OnRemove runs before the listeners are removed, the reverse of OnRegister,
            // where base runs last.
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            SignalManager.ViewSignalManager.BallMainUIRedPacketRefreshSignal.RemoveListener(View.RedPacketButtonView.Refresh);
            SignalManager.ViewSignalManager.BallSetPanelStateSignal.RemoveListener(View.SetPanelState);
            SignalManager.ViewSignalManager.BallSetPanelProgressSignal.RemoveListener(View.SetLevelProgress);
            SignalManager.ViewSignalManager.BallSetPanelScoreSignal.RemoveListener(View.SetScore);
            SignalManager.ViewSignalManager.BallSetPanelBallNumSignal.RemoveListener(View.SetBallNum);
            SignalManager.ViewSignalManager.BallSetPanelCoinSignal.RemoveListener(View.SetItem);
            SignalManager.ViewSignalManager.BallSetPanelBeginnerGuidSignal.RemoveListener(View.SetBeginnerGuid);
            SignalManager.ViewSignalManager.BallSetPanelScaleSignal.RemoveListener(View.SetPanelScale);
            SignalManager.ViewSignalManager.BallRefreshPhoneSignal.RemoveListener(View.RefreshPhone);
            SignalManager.ViewSignalManager.BallRedPackGainSignal.RemoveListener(View.SetMoneyNum);
            SignalManager.ViewSignalManager.BallTurnTableNumRefreshSignal.RemoveListener(View.UpdateTurntableRemainTimes);
            // Setting the map to null drops the button closures, which capture View and this
            // mediator.
            ViewEventTriggerActions = null;
        }
    }
}
