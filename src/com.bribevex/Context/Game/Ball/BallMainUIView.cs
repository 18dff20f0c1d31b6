using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Common;
using Image = UnityEngine.UI.Image;
using Tween = com.bribevex.SDK.Tween;
using com.bribevex.SDK.UI;
using com.bribevex.SDK.RedPacket;
using com.bribevex.ChannelSDK;
using com.bribevex.Context.Game.Activity;
using com.bribevex.Context.UI;
using com.bribevex.Context.Game;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.SDK;
using DG.Tweening;
using TMPro;

namespace com.bribevex.Context.Game.Ball
{    
	public class BallMainUIView : BallBaseUIView
	{
		//金币
        [AutoUIInject("Gold/Value")] public Text Gold;
        //现金
        [AutoUIInject("Panel/NoScale/Cash")] public GameObject obj_Money;
        [AutoUIInject("Panel/NoScale/Cash/Bg")] public EventTriggerListener btn_Money;
        [AutoUIInject("Panel/NoScale/Cash/Value")] public Text txt_Money;

        //Panel
        [AutoUIInject("Panel")] public GameObject Panel;
        [AutoUIInject("Panel")] public Tween PanelTween;
        [AutoUIInject("Panel/NoScale")] public GameObject NoScale;

        //等级
        [AutoUIInject("Panel/LevelScore/Level")] public UITextSlider LevelProgress;
        [AutoUIInject("Panel/LevelScore/Level/CurrentLevel/Value")] public Text CurrentLevel;
        [AutoUIInject("Panel/LevelScore/Level/NextLevel/Value")] public Text NextLevel;

        //積分
        [AutoUIInject("Panel/LevelScore/CurrentScore/Value")] public Text CurrentScore;
        [AutoUIInject("Panel/LevelScore/HighScore/Value")] public Text HighScore;

        //道具
        [AutoUIInject("Panel/NoScale/Boom")] public EventTriggerListener Boom;
        [AutoUIInject("Panel/NoScale/Boom/LuXiang")] public GameObject BoomVideo;
        [AutoUIInject("Panel/NoScale/Boom/Num")] public GameObject BoomNum;
        [AutoUIInject("Panel/NoScale/Boom/Num/Value")] public Text BoomNumValue;

        [AutoUIInject("Panel/NoScale/ColorBall")] public EventTriggerListener ColorBall;
        [AutoUIInject("Panel/NoScale/ColorBall/LuXiang")] public GameObject ColorBallVideo;
        [AutoUIInject("Panel/NoScale/ColorBall/Num")] public GameObject ColorBallNum;
        [AutoUIInject("Panel/NoScale/ColorBall/Num/Value")] public Text ColorBallNumValue;

        //新道具障碍清除
        [AutoUIInject("Panel/NoScale/GeXingHua")] public EventTriggerListener GeXingHua;
        //转盘
        [AutoUIInject("Panel/NoScale/Turn")] public EventTriggerListener Turn;
        [AutoUIInject("Panel/NoScale/Turn/Light/Light2")] public Transform Light;
        //发射球数量
        [AutoUIInject("Panel/NoScale/BallNum")] public TextMeshProUGUI BallNum;
        //红包
        [AutoUIInject("Panel/NoScale/RedPacketButtonElementView")] public RedPacketButtonElementView RedPacketButtonView;
        //玩法优化
        [AutoUIInject("Panel/NoScale/PassRedPacket")] public EventTriggerListener PassRedPacket;
        //过关红包展示页面
        [AutoUIInject("Panel/NoScale/PassRedPacketView")] public GameObject PassRedPacketView;
        [AutoUIInject("Panel/NoScale/PassRedPacketView/GetRedPacket")] public EventTriggerListener GetRedPacket;
        [AutoUIInject("Panel/NoScale/PassRedPacketView/GoToAnswer")] public EventTriggerListener PassRedPacketGoToSnswer;
        [AutoUIInject("Panel/NoScale/StartBeginnerGuid")] public GameObject StartBeginnerGuid;

        //切换桌面
        [AutoUIInject("Panel/NoScale/ChangeTable")] public EventTriggerListener ChangeTable;
        [AutoUIInject("Panel/NoScale/ZhenDong")] public EventTriggerListener ZhenDong;
        [AutoUIInject("Panel/NoScale/ZhenDong/Close")] public GameObject ZhenDongClose;
        [AutoUIInject("Panel/NoScale/Music")] public EventTriggerListener Music;
        [AutoUIInject("Panel/NoScale/Music/Close")] public GameObject MusicClose;

        [AutoUIInject("Panel/NoScale/Restart")] public EventTriggerListener Restart;
        //设置
        [AutoUIInject("Panel/NoScale/Setting")] public EventTriggerListener Setting;

        //跳关
        [AutoUIInject("Panel/NoScale/GotoLevel")] public GameObject GoToLevel;
        [AutoUIInject("Panel/NoScale/GotoLevel/GotoLevelBtn")] public EventTriggerListener GotoLevel;
        [AutoUIInject("Panel/NoScale/GotoLevel/LevelInputField")] public InputField LevelInputField;
        //手机换肤活动
        [AutoUIInject("Panel/NoScale/Phone/Phone")] public EventTriggerListener Phone;
        [AutoUIInject("Panel/NoScale/Phone/RedDot")] public GameObject PhoneRedDot;
        [AutoUIInject("Panel/NoScale/Phone/RedDot/Times")] public Text PhoneTimes;
        [AutoUIInject("Panel/NoScale/Turn/RedDot/TimesRemainText")] public LinkImageText TurntableRemainTimesInMainView;
        /// <summary>
        /// Starts true so the notch offset below is applied only on the first show; later shows
        /// would otherwise subtract the distance again and keep pushing GuangBoColumn down.
        /// </summary>
        private bool isNotchScreen = true;
        /// <summary>
        /// Step counter for the rotating light, kept in 0..23; each tick sets the angle to step×15
        /// degrees, so 24 ticks give one full turn of 360 degrees.
        /// </summary>
        private int isShineRotate = 0;
        
        protected override void InitAfterShow()
        {
            //liuhai xiuzheng
            
            base.InitAfterShow();
            //liuhai适配
            if (ManagerMediator.ScreenDevice.IsNotchInScreen && isNotchScreen)
            {
                float y = ManagerMediator.ConfigManager.ClientConfig.LiuHaiScreenEdgeDistance;
                // Only y changes, lowered by the configured edge distance; x and z are forced to
                // zero rather than kept.
                Singleton<UIModel>.Instance.GuangBoColumn.gameObject.transform.localPosition = new Vector3(0, Singleton<UIModel>.Instance.GuangBoColumn.gameObject.transform.localPosition.y - y, 0);
                isNotchScreen = false;
            }


            // The level-jump input panel is hidden on every show and must be activated elsewhere
            // to be used.
            GameObjectHelper.SetActiveSilent(GoToLevel, false);

            RedPacketButtonView.Init();
            // The button is refreshed without playing its red-packet animation on entry.
            RedPacketButtonView.Refresh(new RedPacketButtonParameter() { IsCanPlayRedPacketAnimation = false,IsRefreshButton = true});
            // These four entries share one rule: hidden when IsNextVersion() returns true, shown
            // otherwise.
            GameObjectHelper.SetActiveSilent(PassRedPacket.gameObject,!ConfigManager.AppInfoConfig.IsNextVersion());
            GameObjectHelper.SetActiveSilent(Turn.gameObject,!ConfigManager.AppInfoConfig.IsNextVersion());
            GameObjectHelper.SetActiveSilent(Phone.gameObject,!ConfigManager.AppInfoConfig.IsNextVersion());
            GameObjectHelper.SetActiveSilent(obj_Money, !ConfigManager.AppInfoConfig.IsNextVersion());
            RefreshPhone();
            SetLevelProgress();
            SetScore();
            SetBallNum();
            SetItem();
            SetMoneyNum();
            SetBeginnerGuid(false);
            Panel.transform.localScale = Vector2.one;
            GameObjectHelper.SetActiveSilent(NoScale, true);
            // Paired with StopCheckRedPackage in OnHide and RestartEvent; BallRestartUIView.OnHide
            // restarts the timer again when the restart dialog closes.
            Model.RestartCheckRedPackageTime();
            // The "Close" overlays are visible when the matching sound or shake setting is off, so
            // the icon reflects the saved setting.
            GameObjectHelper.SetActiveSilent(MusicClose, !ManagerMediator.GameRecord.System.IsSoundEffectOn);
            GameObjectHelper.SetActiveSilent(ZhenDongClose, !ManagerMediator.GameRecord.System.IsShakeEffectOn);
            UpdateTurntableRemainTimes(Model.RemainTimesTurntable);
            AllSDKManager.InitSDK();
            // Started on every show; OnHide stops the same group so the loop does not outlive the
            // view.
            LightAni();
        }

        public void RefreshPhone()
        {
            // Skipped entirely when IsNextVersion() is true, matching the Phone button being
            // hidden in that case.
            if (!ConfigManager.AppInfoConfig.IsNextVersion())
            {
                bool isToday = ManagerMediator.SystemTimeManager.IsToday(Singleton<ActivityModel>.Instance.phoneSignMs);
                // The badge adds one extra draw when phoneSignMs is not today; e.g. 2 stored draws
                // plus a sign time from an earlier day shows "3".
                PhoneTimes.text = (Singleton<ActivityModel>.Instance.HaveChouJiangTimes+((isToday)?0 :1)).ToString();
                // The icon animates whenever the badge would show a non-zero count from either
                // source.
                if (Singleton<ActivityModel>.Instance.HaveChouJiangTimes > 0||!isToday)
                {
                    Phone.GetComponent<Animation>().Play();
                    GameObjectHelper.SetActiveSilent(PhoneRedDot, true);
                }
                else
                {
                    Phone.GetComponent<Animation>().Stop();
                    // Rotation is reset to zero after stopping so the idle icon is upright.
                    Phone.transform.localRotation = Quaternion.Euler(0,0,0);
                    GameObjectHelper.SetActiveSilent(PhoneRedDot, false);
                }
            }
        }

        public void UpdateTurntableRemainTimes(int remainTimes)
        {
            TurntableRemainTimesInMainView.text = remainTimes.ToString();
            // The parent badge is hidden only when exactly zero remain.
            GameObjectHelper.SetActiveSilent(TurntableRemainTimesInMainView.transform.parent.gameObject, remainTimes != 0);
        }

        private void LightAni() 
        {
            ManagerMediator.TaskQueueManager.LoopAction(()=>{
                // The angle uses the step before it is incremented, giving 0, 15, …, 345 and then
                // 0 again after the wrap at 24.
                RotateLight(isShineRotate*15);
                isShineRotate++;
                if(isShineRotate>=24)
                {
                    isShineRotate = 0;
                }
                
            },0.1f,false,"LightMainAni");
        }

        private void RotateLight(float angle)
        {
            Light.localEulerAngles=new Vector3(0,0,angle);//设置自身旋转
        }
        
        public void SetMoneyNum()
        {
            // The amount is passed as an argument to the Yuan entry of TextDict, so its formatting
            // comes from that entry.
            txt_Money.text = ManagerMediator.TextDict.GetString(TextDictType.Yuan,RedPacketManager.Instance.playerMoney);
        }
        
        private void ShowBanner()
        {
            LogManager.LogWarning("show banner");
            // A ready banner is shown again; otherwise only a load is requested, so nothing
            // appears on this call.
            if (IdiomSDKManager.readyBannerAd())
            {
                IdiomSDKManager.reshowBannerAd();

            }
            else
            {
                LoadBanner();
            }
        }
        
        public void SetPanelScale(float scale = 1)
        {
            // A target of 1 animates up from 0.7, and any other target animates down from 1; e.g.
            // SetPanelScale(0.6f) tweens 1→0.6 over 0.5 s with Yoyo looping and OutSine easing.
            float from = scale == 1 ? 0.7f : 1;
            PanelTween.ActingType = ActingType.Scale;
            PanelTween.TweenData.Time = 0.5f;
            PanelTween.TweenData.From = new Vector2(from, from);
            PanelTween.TweenData.To = new Vector2(scale,scale);
            PanelTween.TweenData.LoopType = LoopType.Yoyo;
            PanelTween.TweenData.DoTweenType = Ease.OutSine;
            PanelTween.PerformActing();
            // NoScale holds the buttons and is shown only at full scale, so they cannot be tapped
            // while the panel is shrunk.
            GameObjectHelper.SetActiveSilent(NoScale, (scale == 1));
            RefreshPhone();
        }

        public void SetBeginnerGuid(bool isShow)
        {
            GameObjectHelper.SetActiveSilent(StartBeginnerGuid, isShow);
        }
        
        public void SetBallNum()
        {
            // Remaining balls are the limit minus the balls already in BallDatas; e.g. a limit of
            // 10 with 3 entries passes 7 to the Multiply text.
            BallNum.text = ManagerMediator.TextDict.GetString(TextDictType.Multiply,
                (Model.BallNumsLimit -Model.BallDatas.Count));
        }

        public void SetItem()
        {
            Gold.text = Model.Gold.ToString();
            //Boom
            GameObjectHelper.SetActiveSilent(BoomVideo, (Model.Boom <=0));
            GameObjectHelper.SetActiveSilent(BoomNum,(Model.Boom > 0));
            BoomNumValue.text = Model.Boom.ToString();
            //Color
            GameObjectHelper.SetActiveSilent(ColorBallVideo, (Model.ColorBall <= 0));
            GameObjectHelper.SetActiveSilent(ColorBallNum, (Model.ColorBall > 0));
            ColorBallNumValue.text = Model.ColorBall.ToString();
        }

        public void SetLevelProgress()
        {
            // Progress is drawn against GetLevelBallExp(), and the next-level label is always
            // current level plus one.
            LevelProgress.SetValue(Model.Progress,Model.GetLevelBallExp());
            int level = Model.Level;
            CurrentLevel.text = level.ToString();
            NextLevel.text = (level + 1).ToString();
        }

        public void SetScore()
        {
            CurrentScore.text = Model.CurrentScore.ToString();
            HighScore.text = Model.HighScore.ToString();
        }

        public void SetPanelState(bool isShow)
        {
            GameObjectHelper.SetActiveSilent(Panel, isShow);
            RefreshPhone();
        }

        protected override void OnHide()
        {
            Model.StopCheckRedPackage();
            // Stops the loop that LightAni started in InitAfterShow.
            ManagerMediator.TaskQueueManager.StopGroup("LightMainAni");
        }

        private void LoadBanner()
        {
            IdiomSDKManager.loadBannerAd();
        }

        public void PassRedPacketEvent(bool isShow)
        {
            GameObjectHelper.SetActiveSilent(PassRedPacketView,isShow);
        }
                
        //引爆道具
        public void BoomBallEvent()
        {
            if (Model.Boom > 0)
            {
                // One Boom is spent through AddItem with -1, and the HUD is redrawn before the
                // event is sent.
                Model.AddItem((int)Game3D.AssetType.Boom, -1);
                SetItem();
                UseBoom();
            }
            else
            {
                // Debug builds grant the reward at once without showing any video.
                if (Debug.isDebugBuild)
                {
                    BoomBallShowVideoSuccess();
                    return;
                }
                if (IdiomSDKManager.isVideoReady())
                {
                    IdiomSDKManager.showVideo(BoomBallShowVideoSuccess, ShowVideoFail);

                }
                else
                {
                    // With no video ready, only a reload is requested, and this tap neither spends
                    // nor grants anything.
                    IdiomSDKManager.reloadVideo();
                }

            }
        }
        
        public void BoomBallShowVideoSuccess()
        {
            // Reward path: the report is sent first, then the same event as a stored item is
            // dispatched, with no stock change.
            AllSDKManager.RewardReport("rewardSuccess","useBomb");
            UseBoom();
        }
        
        private void UseBoom()
        {
            Singleton<NResponder>.Instance.dispatchEvent("usebombball");
        }
        
        public void ColorBallEvent()
        {
            // Same flow as BoomBallEvent, using the ColorBall count and the "usecolorball" event.
            if (Model.ColorBall > 0)
            {
                Model.AddItem((int)Game3D.AssetType.ColorBall, -1);
                SetItem();
                UseColorBall();
            }
            else
            {
                if (Debug.isDebugBuild)
                {
                    ColorBallShowVideoSuccess();
                    return;
                }
                if (IdiomSDKManager.isVideoReady())
                {
                    IdiomSDKManager.showVideo(ColorBallShowVideoSuccess, ShowVideoFail);

                }
                else
                {
                    IdiomSDKManager.reloadVideo();
                }

            }
        }
        
        public void ColorBallShowVideoSuccess()
        {
            AllSDKManager.RewardReport("rewardSuccess","useColorBall");
            UseColorBall();
        }
        
        private void UseColorBall()
        {
            Singleton<NResponder>.Instance.dispatchEvent("usecolorball");
        }
        
        public void ShowVideoFail()
        {
            
        }
        
        public void RestartEvent()
        {
            // The red-package check stays stopped while the restart dialog is open; that dialog's
            // OnHide restarts it.
            Model.StopCheckRedPackage();
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                {UIName = UIDefine.Name.BallRestart});
        }

        public void GotoLevelEvent()
        {
            // Empty input shows a prompt and leaves the level unchanged.
            if (string.IsNullOrEmpty(LevelInputField.text))
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("请输入关卡等级！！！");
                return;
            }

            int level = StringUtils.ToInt(LevelInputField.text);
            // Zero or negative results are rejected, so only levels of 1 and above are saved.
            if (level <= 0)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(($"请输入有效关卡，> 0"));
                return;
            }
            
            // The level is written and saved before the progress bar is redrawn, so the display
            // reads the new value; score labels are not touched.
            Model.Level = level;
            Model.SaveData();
            SetLevelProgress();
        }
	}
}
