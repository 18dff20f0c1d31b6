/*
 * Handles red packet callbacks. Opening a red packet first plays a rewarded video through
 * IdiomSDKManager. Only a finished video asks RedPacketManager to open the packet. Any other
 * outcome clears IsClickOpen so the player can click again.
 */
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.SDK.Http;

namespace com.bribevex.SDK.RedPacket
{
    /// <summary>
    /// 游戏的红包回调：开红包前先看一段激励视频
    /// </summary>
    public class RedPacketListenerCustom : RedPacketListener
    {
        public void onInitSuccess()
        {
            LogManager.Log("红包初始化成功 playerId:", RedPacketManager.Instance.playerId);
        }

        public void onOpen()
        {
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            }
            else
            {
                // With no video ready, a reload is requested and the attempt counts as failed at
                // once, so the click flag is reset instead of staying set.
                IdiomSDKManager.reloadVideo();
                ShowVideoFail();
            }
        }

        /// <summary>
        /// 视频看完，向服务器领取红包
        /// </summary>
        private void ShowVideoSuccess()
        {
            RedPacketManager.Instance.OpenRedPacket();
        }

        /// <summary>
        /// 没看成视频，允许再次点击
        /// </summary>
        private void ShowVideoFail()
        {
            RedPacketManager.Instance.IsClickOpen = false;
        }
    }
}
