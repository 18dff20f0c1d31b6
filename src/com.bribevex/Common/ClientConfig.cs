/*
 * Holds client-wide settings filled from the config data. These cover the channel name,
 * crash-report mode, log level and app ids for Android and iOS, social-login app credentials,
 * debug switches, and the CDN, download and upload server base URLs. They also cover the reference
 * screen resolution, waiting-animation and server-timeout durations, screen-blur parameters, and
 * throttling and swipe-detection thresholds for native messages, clicks and swipes. It has no
 * logic; other code reads the fields directly.
 */
using System;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应ClientConfig.xml
    /// </summary> 
    [Serializable]
    public class ClientConfig
        :JsonData
    {
        public string Channel;
        public bool BuglyDebugMode;
        public string AutoReportLogLevel;
        public string BuglyAppIDForAndroid;
        public string BuglyAppIDForIOS;
        public string Wechatappid;
	    public string WechatappSecretst;
	    
        public bool IsEnableDebug;
        public bool DebugLogInReleaseBuild;

        public string CDNServerBaseURL = null;

        public string DownloadServerBaseURL = null;

        public string UploadServerBaseURL = null;

        public Vector2 DatumResolution;

        /// <summary>
        /// 播放和等待服务器返回结果的时间
        /// </summary>
        public float ShowWaitServerUITime;

        /// <summary>
        /// 由于刘海屏的编辑区区域限制，导致这个的UI超出编辑区域，这里做刘海屏的兼容，刘海屏界面距离边缘的距离
        /// </summary>
        public float LiuHaiScreenEdgeDistance;

        /// <summary>
        /// CG登录界面跳转到背包界面时，等待后端返回登录信息的等待动画播放的时间
        /// </summary>
        public float ShowWaitServerUITimeAfterCGLogin;

        /// <summary>
        /// 一次服务器通信超时时间，单位：秒
        /// </summary>
        public float WaitServerResponseTimeout;

        /// <summary>
        /// 是否开启模糊功能
        /// </summary>
        public bool ShowScreenBlur;
        /// <summary>
        /// 模糊参数
        /// </summary>
        public int ScreenBlurDownSampleNum;
        /// <summary>
        /// Together with ScreenBlurDownSampleNum above and ScreenBlurIterations below, these are
        /// the blur parameters named by the summary comment.
        /// </summary>
        public float ScreenBlurSpreadSize;
        public int ScreenBlurIterations;

        /// <summary>
        /// 单次调用Native消息的最小间隔秒数
        /// </summary>
        public float MinSendMessageInterval;
        
        public float MinClickInterval;

        public float ClickSwipeTimeSensitivity;
        public float ClickSwipeDistanceSensitivity;

    }
    
}
