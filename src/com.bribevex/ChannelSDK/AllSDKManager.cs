/*
 * Static front for the channel SDK. InitSDK runs once: it hands OnNativeMessage to ChannelPlatform
 * and starts the ad SDK. After that, native messages are forwarded to a lazily created
 * AllSDKCallBack component. Vibration is gated on the saved shake setting. Each named report
 * becomes a ReportSDK.Track event with a single key/value property. PlatformId and haveLogin are
 * public mutable fields that other code shares.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using NativeSDK;
using UnityEngine;

namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 渠道 SDK 与数据上报的入口：初始化、渠道与登录状态、震动、评分、打点
    /// </summary>
    public static class AllSDKManager
    {
        /// <summary>
        /// 当前渠道（渠道初始化/登录回调里设置）
        /// </summary>
        public static Platform PlatformId = Platform.NONE;

        /// <summary>
        /// 渠道账号是否已登录
        /// </summary>
        public static bool haveLogin;

        /// <summary>
        /// Once-only guard: every InitSDK call after the first returns at once.
        /// </summary>
        private static bool _isInit;
        private static AllSDKCallBack _callBack;

        /// <summary>
        /// 接收原生回调的对象（原生端以 UnitySendMessage 发给它）
        /// </summary>
        public static AllSDKCallBack CallBack
        {
            get
            {
                if (_callBack == null)
                {
                    // Created on first access. DontDestroyOnLoad keeps the object across scene
                    // loads, so later native messages still reach it.
                    GameObject go = new GameObject("AllSDKCallBack");
                    Object.DontDestroyOnLoad(go);
                    _callBack = go.AddComponent<AllSDKCallBack>();
                }
                return _callBack;
            }
        }

        /// <summary>
        /// 初始化渠道 SDK 和广告 SDK（只做一次）
        /// </summary>
        public static void InitSDK()
        {
            if (_isInit)
            {
                return;
            }
            // The flag is set before the SDK calls, so a later call will not run them again, even
            // if one of them threw.
            _isInit = true;
            ChannelPlatform.Init(OnNativeMessage);
            IdiomSDKManager.InitSDK();
        }

        private static void OnNativeMessage(string result)
        {
            // Goes through the CallBack property, so the receiver exists even if nothing touched
            // it before the first message.
            CallBack.OnSDKCallBack(result);
        }

        /// <summary>
        /// 震动（设置里关了震动则不震）
        /// </summary>
        public static void Vibrate()
        {
            if (!ManagerMediator.GameRecord.System.IsShakeEffectOn)
            {
                return;
            }
            ChannelPlatform.Vibrate();
        }

        /// <summary>
        /// 请求应用商店评分
        /// </summary>
        public static void RequestStoreReview()
        {
            ChannelPlatform.RequestStoreReview();
        }

        /// <summary>
        /// 原生键盘输入的文字（游戏里没有打开原生键盘的输入框，只记下）
        /// </summary>
        public static void SetInputField(string text)
        {
            LogManager.Log("SetInputField", text);
        }

        #region 打点

        public static void LevelChangeReport(string key, string value)
        {
            Report("LevelChange", key, value);
        }

        public static void UseSkinReport(string skinId)
        {
            Report("UseSkin", "skin", skinId);
        }

        public static void UseTableReport(string tableId)
        {
            Report("UseTable", "table", tableId);
        }

        public static void FullScreenReport(string key, string value)
        {
            Report("FullScreen", key, value);
        }

        public static void RewardReport(string key, string value)
        {
            Report("Reward", key, value);
        }

        public static void RewardHudongReport(string key, string value)
        {
            Report("RewardHudong", key, value);
        }

        public static void CloseRedReport()
        {
            // The only event here that is sent with no properties.
            ReportSDK.Track("CloseRed", null);
        }

        public static void BallLevelReport(string level)
        {
            Report("BallLevel", "level", level);
        }

        private static void Report(string eventName, string key, string value)
        {
            // Example: UseSkinReport("3") tracks "UseSkin" with {"skin": "3"}.
            ReportSDK.Track(eventName, new Dictionary<string, object> { { key, value } });
        }

        #endregion
    }
}
