/*
 * Static facade that forwards each ad call to one AndroidADSDKManager, created on first use. Every
 * forwarding method goes through the ADSDKManager property, which calls InitSDK, so ads are
 * preloaded even if InitSDK was never called directly. GetRedValue is the exception: it reads from
 * ChannelPlatform without touching the ad manager. isShowNative is only a shared flag, and nothing
 * here sets it.
 */
using System;
using NativeSDK;

namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 广告 SDK 的静态入口，交给当前平台的 IADSDKManager 完成
    /// </summary>
    public static class IdiomSDKManager
    {
        private static IADSDKManager _adSDKManager;

        /// <summary>
        /// 信息流广告是否正在显示（由显示/关闭它的一方维护）
        /// </summary>
        public static bool isShowNative;

        /// <summary>
        /// Lazy access: every use gets a non-null, already initialised manager.
        /// </summary>
        private static IADSDKManager ADSDKManager
        {
            get
            {
                InitSDK();
                return _adSDKManager;
            }
        }

        /// <summary>
        /// 创建平台广告管理器并预加载广告（只做一次）
        /// </summary>
        public static void InitSDK()
        {
            // The null check alone is the once-only guard.
            if (_adSDKManager != null)
            {
                return;
            }
            // Always the Android implementation, whatever the running platform.
            _adSDKManager = new AndroidADSDKManager();
            _adSDKManager.InitSDK();
        }

        /// <summary>
        /// 红包可提现的金额（元），由后台下发
        /// </summary>
        public static int GetRedValue()
        {
            return ChannelPlatform.GetRedValue();
        }

        public static bool isVideoReady()
        {
            return ADSDKManager.isVideoReady();
        }

        public static void showVideo(Action success, Action fail)
        {
            ADSDKManager.showVideo(success, fail);
        }

        public static void reloadVideo()
        {
            ADSDKManager.loadVideo();
        }

        public static bool readyInterstitialAd()
        {
            return ADSDKManager.readyInterstitialAd();
        }

        public static void showInterstitialAd(Action showsuccess)
        {
            ADSDKManager.showInterstitialAd(showsuccess);
        }

        /// <summary>
        /// 立即显示插屏，不关心关闭
        /// </summary>
        public static void showInterstitalAdNow()
        {
            // With null, nothing runs after the close, but the next interstitial is still
            // preloaded.
            ADSDKManager.showInterstitialAd(null);
        }

        public static void loadInterstitialAd(Action loadsuccess)
        {
            ADSDKManager.loadInterstitialAd(loadsuccess);
        }

        public static bool readyNative()
        {
            return ADSDKManager.readyNative();
        }

        public static void showNative(int posy)
        {
            ADSDKManager.showNative(posy);
        }

        public static void loadNative()
        {
            ADSDKManager.loadNative();
        }

        public static void loadNative(Action loadsuccess)
        {
            ADSDKManager.loadNative(loadsuccess);
        }

        public static void cleanNative()
        {
            ADSDKManager.cleanNative();
        }

        public static bool readyBannerAd()
        {
            return ADSDKManager.readyBannerAd();
        }

        public static void reshowBannerAd()
        {
            ADSDKManager.reshowBannerAd();
        }

        public static void loadBannerAd()
        {
            ADSDKManager.loadBannerAd();
        }
    }
}
