/*
 * The body is empty, so calling ResetNotification has no effect.
 */
namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// iOS本地推送：回到游戏时清掉角标和已发出的通知。安卓包没有iOS推送，什么也不做
    /// </summary>
    public static class IOSNotificationManager
    {
        public static void ResetNotification()
        {
        }
    }
}
