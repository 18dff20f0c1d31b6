/*
 * Shows the settings popup. On show, it requests a native ad placement and sets each toggle's open
 * and close marker from the saved system record. On hide, it restarts the red package timer,
 * clears the native ad flag and, if a native ad is showing, clears and reloads it. While the popup
 * is open, the mediator flips the saved flags and updates the same markers. OpenUrl plays a click
 * and passes the fixed address to Application.OpenURL.
 */
using UnityEngine;
using com.bribevex.SDK.UI;
using com.bribevex.Common;
using com.bribevex.SDK;

namespace com.bribevex.Context.Game.Ball
{
    public class BallSettingUIView : BallBaseUIView
    {
        [AutoUIInject("Panel/close")]
        public EventTriggerListener Quit;
        [AutoUIInject("Bg")]
        public EventTriggerListener Bg;

        //震动
        [AutoUIInject("Panel/ZhenDong")]
        public EventTriggerListener ZhenDong;
        [AutoUIInject("Panel/ZhenDong/Open")]
        public GameObject ZhenDongOpen;
        [AutoUIInject("Panel/ZhenDong/Close")]
        public GameObject ZhenDongClose;

        //音乐
        [AutoUIInject("Panel/Music")]
        public EventTriggerListener Music;
        [AutoUIInject("Panel/Music/Close")]
        public GameObject MusicClose;
        [AutoUIInject("Panel/Music/Open")]
        public GameObject MusicOpen;

        //服务
        [AutoUIInject("Panel/Line/Player")]
        public EventTriggerListener Player;
        [AutoUIInject("Panel/Line/Private")]
        public EventTriggerListener Private;

        private string _url = "http://cdn.example/seaport/notice/notice.html";
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            Model.ShowNative(-120);

            // Markers are set from the record on every show, because the mediator only updates
            // them on clicks.
            GameObjectHelper.SetActiveSilent(MusicClose, !ManagerMediator.GameRecord.System.IsSoundEffectOn);
            GameObjectHelper.SetActiveSilent(MusicOpen, ManagerMediator.GameRecord.System.IsSoundEffectOn);

            GameObjectHelper.SetActiveSilent(ZhenDongClose, !ManagerMediator.GameRecord.System.IsShakeEffectOn);
            GameObjectHelper.SetActiveSilent(ZhenDongOpen, ManagerMediator.GameRecord.System.IsShakeEffectOn);
        }

        protected override void OnHide()
        {
            base.OnHide();
            // The timer restart runs on every hide, whether the popup was closed by the button or
            // the background.
            Model.RestartCheckRedPackageTime();
            Model.IsNeedShowNative = false;
            // Clearing and then loading replaces the shown native ad with a fresh load. Nothing
            // happens when none is showing.
            if (ChannelSDK.IdiomSDKManager.isShowNative)
            {
                ChannelSDK.IdiomSDKManager.cleanNative();
                ChannelSDK.IdiomSDKManager.loadNative();
            }
        }

        public void OpenUrl()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            Application.OpenURL(_url);
        }
    }
}
