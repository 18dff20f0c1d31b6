namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// iOS 原生回调：与安卓同一套 JSON 协议，交给 AllSDKCallBack 处理
    /// </summary>
    public static class AllIOSSDKCallBack
    {
        public static void OnSDKCallBack(string result)
        {
            AllSDKManager.CallBack.OnSDKCallBack(result);
        }
    }
}
