/*
 * Fills the level-up panel with the level and score from Model, offers gift buttons, and closes
 * the panel through an optional interstitial ad. Gift type 0 is granted directly by GiftEvent.
 * Other gift types go through ShowVideoEvent to a rewarded video, whose success callback calls
 * OpenGift with the type remembered in giftType. Both gift paths end by closing the native ad and
 * dispatching the BallGetSomethingSuccess panel with an item id and a count. ContinueEvent leads
 * to ShowAdEnd, which closes this panel, refreshes the main panel's progress and then checks
 * whether the level unlocks a table part.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.ChannelSDK;
using static com.bribevex.Context.UI.OpenUICommand;
using UnityEngine;
using static com.bribevex.Context.UI.CloseUICommand;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class BallLevelUpUIView : BallBaseUIView
    {
        [AutoUIInject("Panel/LevelInfo/Text/Level/Value")]
        public Text Level;
        [AutoUIInject("Panel/LevelInfo/Text/Score/Value")]
        public Text Score;
        [AutoUIInject("Panel/ContinueGame")]
        public EventTriggerListener ContinueGame;
        [AutoUIInject("Panel/GiftInfo/Gift0")]
        public EventTriggerListener Gift0;
        [AutoUIInject("Panel/GiftInfo/Gift0")]
        public Image img_Gift0;
        [AutoUIInject("Panel/GiftInfo/Gift1")]
        public EventTriggerListener Gift1;
        [AutoUIInject("Panel/GiftInfo/Gift1")]
        public Image img_Gift1;
        [AutoUIInject("Panel/GiftInfo/Gift2")]
        public EventTriggerListener Gift2;
        [AutoUIInject("Panel/GiftInfo/Gift2")]
        public Image img_Gift2;
        public int CurrentCoin;
        readonly int[] _coinArray = new int[] { 100, 200, 400 };
        int _initX;
        /// <summary>
        /// Guards the free gift (type 0 in GiftEvent), so it is granted at most once per showing;
        /// InitAfterShow sets it back to true.
        /// </summary>
        bool CanClick_Gift1 = true;
        /// <summary>
        /// Blocks repeat video requests while one is pending: GiftEvent clears it before asking for
        /// a video, and it is set back when no video is ready or the video fails.
        /// </summary>
        bool CanClick_Gift2 = true;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            Level.text = Model.Level.ToString();
            Score.text = Model.CurrentScore.ToString();
            // Both flags are reset on every showing, so gifts opened on an earlier level-up can be
            // opened again.
            CanClick_Gift1 = true;
            CanClick_Gift2 = true;
            // The int overload of UnityEngine.Random.Range excludes its upper bound, so this
            // yields 1 or 2 with equal chance: 2 hides Gift1 and 1 hides Gift2.
            if (UnityEngine.Random.Range(1, 3) > 1)
            {
                Gift1.gameObject.SetActive(false);
            }
            else
            {
                Gift2.gameObject.SetActive(false);
            }
            Gift0.GetComponent<Animation>().Play();
            // The two video gifts start animating 0.4 seconds after Gift0, which staggers them.
            ManagerMediator.TaskQueueManager.DelayAction(() =>
            {
                Gift1.GetComponent<Animation>().Play();
                Gift2.GetComponent<Animation>().Play();
            }, 0.4f);
            Model.ShowNative(-150);
            // The store review is requested only when the level is exactly 5 and IsNextVersion is
            // false.
            if(Model.Level == 5 && !ConfigManager.AppInfoConfig.IsNextVersion())
            {
                AllSDKManager.RequestStoreReview();
            }
        }
        public void ShowVideoEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            // Debug builds skip the ad and grant the reward at once.
            if (Debug.isDebugBuild)
            {
                ShowVideoSuccess();
                return;
            }
            //激励视频
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            }
            else
            {
                // With no video ready, the video is reloaded and the button is unlocked so the
                // player can try again, but no reward is given.
                IdiomSDKManager.reloadVideo();
                CanClick_Gift2 = true;
            }
        }
        public void ShowVideoSuccess()
        {
            // giftType is set by GiftEvent before the video is requested, so the reward matches
            // the button that was pressed.
            OpenGift(giftType);
        }
        public void ShowVideoFail()
        {
            CanClick_Gift2 = true;
        }
        public void CloseNativeAD()
        {
            // The native ad is cleared and reloaded only when one is on screen; the flag is
            // cleared either way.
            Model.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
        }
        public void ContinueEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            // For levels up to 2, or when IsNextVersion is true, the interstitial is skipped and
            // the panel closes at once.
            if (Model.Level <= 2 || ConfigManager.AppInfoConfig.IsNextVersion())
            {
                ShowAdEnd();
                return;
            }
            //插屏广告 
            if (IdiomSDKManager.readyInterstitialAd())
            {
                AllSDKManager.FullScreenReport("show", "nextLevel");
                IdiomSDKManager.showInterstitialAd(ShowAdEnd);
            }
            else
            {
                LogManager.Log("====dont have interstitialAd====");
                // With no ad ready, the game continues at once and starts loading an ad for next
                // time.
                ShowAdEnd();
                IdiomSDKManager.loadInterstitialAd(null);
            }
        }
        int giftType;
        public void GiftEvent(int type)
        {
            int itemId = 0;
            float count = 0;
            if (type == 0)
            {
                if (CanClick_Gift1)
                {
                    itemId = (int)Game3D.AssetType.Coin;
                    count = 20;
                    // Greying the icon, stopping its animation and zeroing its rotation leave the
                    // gift shown as opened.
                    ImageHelper.MakeGrey(img_Gift0, true);
                    Gift0.GetComponent<Animation>().Stop();
                    Gift0.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    CloseNativeAD();
                    UISignalManager.OpenUISignal.Dispatch(new CommandParam() { UIName = UIDefine.Name.BallGetSomethingSuccess, ShowParams = new object[] { itemId, count } });
                    CanClick_Gift1 = false;
                }
            }
            else
            {
                // The type is stored before the flag check, so a press while a video is pending
                // still changes which gift the pending callback grants.
                giftType = type;
                if (CanClick_Gift2)
                {
                    CanClick_Gift2 = false;
                    ShowVideoEvent();
                }
            }
        }

        public void OpenGift(int type)
        {
            int itemId = 0;
            float count = 0;
            // Case 1 gives coins and case 2 a random item id and count, and both report a reward
            // success; any other type falls back to 20 coins without touching any icon.
            switch (type)
            {
                case 1:
                    itemId = (int)Game3D.AssetType.Coin;
                    count = MathUtils.Random(150, 201);
                    ImageHelper.MakeGrey(img_Gift1, true);
                    Gift1.GetComponent<Animation>().Stop();
                    Gift1.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    AllSDKManager.RewardReport("rewardSuccess", "openLevelUpGolds");
                    break;
                case 2:
                    itemId = MathUtils.Random(3, 5);
                    count = MathUtils.Random(1, 3);
                    ImageHelper.MakeGrey(img_Gift2, true);
                    Gift2.GetComponent<Animation>().Stop();
                    Gift2.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    AllSDKManager.RewardReport("rewardSuccess", "openLevelUpTools");
                    break;
                default:
                    itemId = (int)Game3D.AssetType.Coin;
                    count = 20;
                    break;
            }


            CloseNativeAD();
            UISignalManager.OpenUISignal.Dispatch(new CommandParam() { UIName = UIDefine.Name.BallGetSomethingSuccess, ShowParams = new object[] { itemId, count } });
        }

        void ShowAdEnd()
        {
            // The panel closes before the progress signal and the table check, so any unlock view
            // that follows opens after this panel is gone.
            UISignalManager.CloseUISignal.Dispatch(UIName);
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelProgressSignal.Dispatch();
            ShowTableUI();
        }

        void ShowTableUI()
        {
            // Only levels listed in UnlockTable can unlock a table part; any other level restarts
            // the red package timer instead.
            if (Model.UnlockTable.Contains(Model.Level))
            {

                int index = -1;
                for (int i = 0; i <= Model.UnlockTable.Count; i++)
                {
                    if (Model.UnlockTable[i] == Model.Level)
                    {
                        index = i;
                        break;
                    }
                }
                string[] str = ManagerMediator.TextDict.GetString(TextDictType.TableName).Split(new char[] { ',' });
                // The unlock event is sent only for a positive index whose table is still locked,
                // so an index of 0 never dispatches; the index goes in an ArrayList as the event
                // payload.
                if (index > 0 && index <= str.Length && Model.TableDatas[index].IsLocked())
                {
                    System.Collections.ArrayList list = new System.Collections.ArrayList();
                    list.Add(index);
                    Singleton<Game3D.responder.NResponder>.Instance.dispatchEvent("unlockNewPartOfTable", list);
                }

            }
            else
            {
                Model.RestartCheckRedPackageTime();
            }
        }

        protected override void OnHide()
        {
            // Hiding restarts the red package timer and clears the native ad the same way
            // CloseNativeAD does.
            base.OnHide();
            Model.RestartCheckRedPackageTime();
            Model.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
        }
    }
}
