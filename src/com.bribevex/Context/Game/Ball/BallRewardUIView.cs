/*
 * Shows a reward popup for an item id and count passed as show parameters, and fills the title and
 * icon from that item's table row. The player either takes the base amount or watches a rewarded
 * video for ten times that amount. Both paths end in GetJiangLi, which adds the items, closes the
 * popup and shows a prompt with the final amount. Hiding the popup clears the native ad flag and
 * reloads the native ad if one is showing.
 */
using UnityEngine.UI;
using com.bribevex.SDK;
using UnityEngine;
using com.bribevex.SDK.UI;
using com.bribevex.Common;
using com.bribevex.Context.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class BallRewardUIView : BallBaseUIView
    {
        [AutoUIInject("Panel/Close")]
        public EventTriggerListener Quit;
        [AutoUIInject("Panel/Title")]
        public Text Title;
        [AutoUIInject("Panel/Icon")]
        public Image Icon;
        [AutoUIInject("Panel/Ok")]
        public EventTriggerListener Ok;

        //资源id
        private int _id;
        //资源数量
        private int _count;

        private TableTemplateItem _template;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            // Parameter 0 is the item id and parameter 1 is the per-claim count, which GetJiangLi
            // later multiplies.
            _id = ShowParams.GetParam<int>(0);
            _count = ShowParams.GetParam<int>(1);

            Model.ShowNative(215);
            _template = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(_id);
            // With no table row, the title, icon and sound are left unset.
            if (_template == null)
            {
                return;
            }

            Title.text = ManagerMediator.TextDict.GetString(TextDictType.HuoDe, _count) + _template.Name;

            RSpriteLoader.SetSprite(Icon, _template.BigSpriteId);

            ManagerMediator.AudioManager.PlayAudio(AudioId.ItemGet);
        }

        protected override void OnHide()
        {
            base.OnHide();
            Model.IsNeedShowNative = false;
            if (ChannelSDK.IdiomSDKManager.isShowNative)
            {
                ChannelSDK.IdiomSDKManager.cleanNative();
                ChannelSDK.IdiomSDKManager.loadNative();
            }
        }

        public void GetJiangLi(int count = 1)
        {
            // Example: a count of 5 claimed through the video path (count 10) adds 50 items, and
            // the prompt also shows 50.
            Model.AddItem(_id, _count * count);
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
            Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.HuoDe, _count * count) + _template.Name);
        }

        public void ShowVideoEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            // Development builds grant the video reward at once, without calling the SDK.
            if (Debug.isDebugBuild)
            {
                ShowVideoSuccess();
                return;
            }
            if (ChannelSDK.IdiomSDKManager.isVideoReady())
            {
                ChannelSDK.IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            }
            else
            {
                // When no video is ready, nothing is granted and the SDK is only asked to reload,
                // so the player has to press again.
                ChannelSDK.IdiomSDKManager.reloadVideo();
            }
        }

        public void ShowVideoSuccess()
        {
            ChannelSDK.AllSDKManager.RewardReport("rewardSuccess", "BallLevelUpReward");
            GetJiangLi(10);
        }

        public void ShowVideoFail()
        {
        }
    }
}
