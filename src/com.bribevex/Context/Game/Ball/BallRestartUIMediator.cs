/*
 * Wires BallRestartUIView's buttons to actions. The close button and the background both play the
 * button sound and close the view by its UIName, so tapping outside acts like closing. The start
 * button calls RestartVideoEvent. The action table is built before base.OnRegister runs and
 * cleared after base.OnRemove, alongside removing the OnClick listener.
 */
using com.bribevex.Context.UI;
using strange.extensions.mediation.impl;
using UnityEngine.UI;
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using System.Collections.Generic;

namespace com.bribevex.Context.Game.Ball
{
    public class BallRestartUIMediator : BallBaseUIMediator
    {
        [Inject]
        public BallRestartUIView View { get; set; }
        
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>()
            {
                {View.Quit,()=>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                }},
                {View.Bg,()=>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                }},
                {View.StartGame,()=>
                {
                    // The button sound for this path is played inside RestartVideoEvent, not here.
                    View.RestartVideoEvent();
                }},
            };
            base.OnRegister();
        }
        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            ViewEventTriggerActions = null;
        }
    }
}
