/*
 * Implements IADSDKManager by mapping each call onto AdSDK with an AdType: rewarded video, banner,
 * interstitial or native. InitSDK preloads a rewarded video and an interstitial. Both are loaded
 * again inside their show callbacks, so the next one starts loading as soon as the previous one
 * closes. A banner is shown as soon as it loads. Native ads take a vertical offset and are loaded
 * again after cleanNative. Every caller action is optional and is invoked with ?.
 */
using System;
using com.bribevex.Common;
using NativeSDK;

namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 安卓广告 SDK：激励视频、插屏、横幅、信息流，经原生广告 SDK 完成
    /// </summary>
    public class AndroidADSDKManager : IADSDKManager
    {
        // 信息流广告在屏幕上、中、下的位置（y）
        private const int NativeTopY = 400;
        /// <summary>
        /// Native offsets: top +400, middle 0, down -400.
        /// </summary>
        private const int NativeMiddleY = 0;
        private const int NativeDownY = -400;

        /// <summary>
        /// 初始化：预加载激励视频和插屏
        /// </summary>
        public void InitSDK()
        {
            LogManager.Log("AndroidADSDKManager InitSDK");
            loadVideo();
            loadInterstitialAd(null);
        }

        #region Video

        public void loadVideo()
        {
            // No callback, so the result of the preload is not reported.
            AdSDK.Load(AdType.RewardedVideo, null);
        }

        /// <summary>
        /// 播放激励视频：看完发奖（successfunc），否则 failfunc；关闭后预加载下一个
        /// </summary>
        public void showVideo(Action successfunc, Action failfunc)
        {
            // Offset 0: in this class only native ads pass a non-zero y.
            AdSDK.Show(AdType.RewardedVideo, 0, rewarded =>
            {
                // The reload starts before either caller action runs, whether or not the video
                // paid out.
                loadVideo();
                if (rewarded)
                {
                    successfunc?.Invoke();
                }
                else
                {
                    failfunc?.Invoke();
                }
            });
        }

        public bool isVideoReady()
        {
            return AdSDK.IsReady(AdType.RewardedVideo);
        }

        public void cleanVideoAD()
        {
            AdSDK.Destroy(AdType.RewardedVideo);
        }

        #endregion

        #region Banner

        /// <summary>
        /// 加载横幅，加载好就显示
        /// </summary>
        public void loadBannerAd()
        {
            // A failed load does nothing, so the banner stays unshown until this is called again.
            AdSDK.Load(AdType.Banner, loaded =>
            {
                if (loaded)
                {
                    showBannerAd();
                }
            });
        }

        public void showBannerAdRect()
        {
            // Same call as showBannerAd.
            showBannerAd();
        }

        public void showBannerAd()
        {
            AdSDK.Show(AdType.Banner, 0, null);
        }

        public void removeBannerAd()
        {
            AdSDK.Destroy(AdType.Banner);
        }

        public void hideBannerAd()
        {
            // Unlike removeBannerAd, this calls Hide rather than Destroy.
            AdSDK.Hide(AdType.Banner);
        }

        public void reshowBannerAd()
        {
            // Same call as showBannerAd.
            showBannerAd();
        }

        public bool readyBannerAd()
        {
            return AdSDK.IsReady(AdType.Banner);
        }

        #endregion

        #region Interstital

        public void loadInterstitialAd(Action loadsuccess)
        {
            // loadsuccess runs only on a successful load; a failure is silent.
            AdSDK.Load(AdType.Interstitial, loaded =>
            {
                if (loaded)
                {
                    loadsuccess?.Invoke();
                }
            });
        }

        /// <summary>
        /// 显示插屏：关闭后回调 showsuccess，并预加载下一个
        /// </summary>
        public void showInterstitialAd(Action showsuccess)
        {
            AdSDK.Show(AdType.Interstitial, 0, shown =>
            {
                // Reloads even when shown is false, while showsuccess runs only when shown is
                // true.
                loadInterstitialAd(null);
                if (shown)
                {
                    showsuccess?.Invoke();
                }
            });
        }

        public bool readyInterstitialAd()
        {
            return AdSDK.IsReady(AdType.Interstitial);
        }

        #endregion

        #region Native

        public void loadNative()
        {
            loadNative(null);
        }

        public void loadNative(Action loadsuccess)
        {
            // As with interstitials, loadsuccess runs only when the load succeeds.
            AdSDK.Load(AdType.Native, loaded =>
            {
                if (loaded)
                {
                    loadsuccess?.Invoke();
                }
            });
        }

        public void showNative()
        {
            // The parameterless overload and showNativeMiddle both use offset 0.
            showNative(NativeMiddleY);
        }

        public void showNative(int posy)
        {
            AdSDK.Show(AdType.Native, posy, null);
        }

        public void showNativeDown()
        {
            showNative(NativeDownY);
        }

        public void showNativeTop()
        {
            showNative(NativeTopY);
        }

        public void showNativeMiddle()
        {
            showNative(NativeMiddleY);
        }

        public bool readyNative()
        {
            return AdSDK.IsReady(AdType.Native);
        }

        /// <summary>
        /// 关掉信息流广告（用过即弃，需重新加载）
        /// </summary>
        public void cleanNative()
        {
            AdSDK.Destroy(AdType.Native);
        }

        #endregion
    }
}
