/*
 * Takes native key/value callbacks and only logs them; nothing else changes.
 */
using com.bribevex.Common;

namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 拓客互动广告
    /// </summary>
    public static class TuoKeADManager
    {
        /// <summary>
        /// 原生回调的键值（游戏里没有拓客广告位，只记下）
        /// </summary>
        public static void callbackHandler(string key, string value)
        {
            LogManager.Log("TuoKeADManager.callbackHandler", key, value);
        }
    }
}
