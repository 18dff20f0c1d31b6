/*
 * Restart dialog. On show it calls Model.ShowNative(-240) and resets the flow-light texture's x
 * offset to 0. Update then slides the offset left by 0.04 each frame and activates the start
 * button once it passes -1.1. Start plays a rewarded video, skipped in debug builds. On success
 * the dialog closes, "restartgame" is dispatched and the reward is reported. Hiding restarts the
 * red-package check and renews the native ad.
 */
using UnityEngine.UI;
using com.bribevex.Common;
using UnityEngine;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using strange.extensions.signal.impl;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.ChannelSDK;

namespace com.bribevex.Context.Game.Ball
{
    public class BallRestartUIView : BallBaseUIView
    {
        [AutoUIInject("Panel/Close")]
        public EventTriggerListener Quit;
        [AutoUIInject("Bg")]
        public EventTriggerListener Bg;
        [AutoUIInject("Panel/Start")]
        public EventTriggerListener StartGame;
        [AutoUIInject("Panel/Start/UIFX_Restart")] public GameObject UIFX_Collect;
        [AutoUIInject("Panel/Start/UIFX_Restart/UIFX")] public Image UIFX;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            Model.ShowNative(-240);
            Vector2 v = UIFX.material.GetTextureOffset("_FlowlightTex");
            // Only x is reset, so each opening replays the sweep from the start while y is kept.
            UIFX.material.SetTextureOffset("_FlowlightTex", new Vector2(0,v.y));

        }
        private void Update()
        {
            if (UIFX_Collect.activeSelf)
            {
                Vector2 v = UIFX.material.GetTextureOffset("_FlowlightTex");
                Vector2 v2= new Vector2(v.x - 0.04f, v.y);
                UIFX.material.SetTextureOffset("_FlowlightTex", v2);
                // v is the offset read before this frame's step; starting at 0 it first reaches
                // -1.1 after about 29 frames (28×0.04 = 1.12), and the active check makes the
                // activation happen once.
                if (v.x <= -1.1f&&!StartGame.gameObject.activeSelf)
                {
                    GameObjectHelper.SetActiveSilent(StartGame.gameObject, true);
                }
            }
        }

        public void RestartVideoEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            if (Debug.isDebugBuild)
            {
                ShowVideoSuccess();
                return;
            }
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);

            }
            else
            {
                IdiomSDKManager.reloadVideo();
            }
        }

        public void ShowVideoSuccess()
        {
            // The dialog closes before the restart event, so its OnHide runs as part of every
            // successful restart.
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
            Singleton<NResponder>.Instance.dispatchEvent("restartgame");
            AllSDKManager.RewardReport("rewardSuccess", "refresh");
        }
        
        public void ShowVideoFail()
        {
            
        }

        protected override void OnHide()
        {
            base.OnHide();
            Model.RestartCheckRedPackageTime();
            // IsNeedShowNative is cleared, and a showing native ad is cleaned and a new one loaded
            // ready for next time.
            Model.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
        }
    }
}
