namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// iOS 渠道 SDK
    /// </summary>
    public static class AllIOSSDKManager
    {
        /// <summary>
        /// iOS 渠道 SDK 是否已初始化（安卓包里不初始化）
        /// </summary>
        public static bool IsInit;
    }
}
