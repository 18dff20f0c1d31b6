/*
 * Contract an ad channel implements: InitSDK, then for each ad kind (video, banner, interstitial,
 * native) a load call, a boolean readiness query and show calls, with banners also hidden, reshown
 * or removed. Video and interstitial report outcomes through Action callbacks.
 */
namespace com.bribevex.ChannelSDK
{
    public interface IADSDKManager 
    {
        void InitSDK();

        # region Video
        //视频广告
        void loadVideo();
        /// <summary>
        /// Calls successfunc or failfunc to report how showing the video went.
        /// </summary>
        void showVideo(System.Action successfunc, System.Action failfunc);
        bool isVideoReady();
        void cleanVideoAD();
        # endregion

        #region Banner

        void loadBannerAd();
        void showBannerAdRect();
        void showBannerAd();
        void removeBannerAd();
        void hideBannerAd();
        void reshowBannerAd();
        bool readyBannerAd();

        #endregion

        #region Interstital

        //插屏广告
        void loadInterstitialAd(System.Action loadsuccess);
        void showInterstitialAd(System.Action showsuccess);
        bool readyInterstitialAd();


        #endregion

        #region Native


        void loadNative();
        void loadNative(System.Action loadsuccess);

        void showNative();
        void showNative(int posy);

        void showNativeDown();
        void showNativeTop();
        void showNativeMiddle();
        bool readyNative();
        void cleanNative();

        #endregion
    
    }
}
