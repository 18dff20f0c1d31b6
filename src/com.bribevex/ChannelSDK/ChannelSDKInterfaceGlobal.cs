/*
 * Coroutines that wrap callback-based ChannelPlatform calls. Each starts a request, then yields
 * one frame at a time until the callback has set a local variable, so a coroutine runner must
 * drive them. FeiDouGetData fills ChannelConfig, which RegisterEvmeRioBeforeLogin reads, so
 * FeiDouGetData has to finish first. The two report coroutines track one event and end at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using NativeSDK;
using UnityEngine;

namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 渠道的第三方注册与上报（飞豆 / EvmeRio）
    /// </summary>
    public static class ChannelSDKInterfaceGlobal
    {
        /// <summary>
        /// 第三方注册参数，FeiDouGetData 从渠道取得
        /// </summary>
        public static ChannelConfig ChannelConfig { get; private set; }

        /// <summary>
        /// 向渠道取第三方注册参数，取到为止
        /// </summary>
        public static IEnumerator FeiDouGetData()
        {
            string json = null;
            ChannelPlatform.RequestThirdRegConfig(result => json = result);
            // Polls once per frame. A callback that never comes, or that passes null, keeps it
            // waiting.
            while (json == null)
            {
                yield return null;
            }
            ChannelConfig = JsonUtility.FromJson<ChannelConfig>(json);
            LogManager.Log("FeiDouGetData", json);
        }

        /// <summary>
        /// 客户端启动上报
        /// </summary>
        public static IEnumerator EvmeRioStartClientReport()
        {
            ReportSDK.Track("EvmeRioStartClient", null);
            yield break;
        }

        /// <summary>
        /// 登录前在第三方平台注册玩家，成功回调账号和密码，失败回调 onFail
        /// </summary>
        public static IEnumerator RegisterEvmeRioBeforeLogin(string uid, Action<string, string> onSuccess, Action onFail)
        {
            bool done = false;
            string username = null;
            string password = null;
            // ChannelConfig is null until FeiDouGetData has finished.
            ChannelPlatform.RegisterThirdParty(ChannelConfig.FeiDouThirdRegGameId, uid, (u, p) =>
            {
                username = u;
                password = p;
                done = true;
            }, () => done = true);
            while (!done)
            {
                yield return null;
            }
            if (username != null)
            {
                onSuccess(username, password);
            }
            else
            {
                onFail();
            }
        }

        /// <summary>
        /// 第三方平台登录上报
        /// </summary>
        public static IEnumerator EvmeRioLoginReport(string username, string password)
        {
            // Only the username goes into the event; the password is not reported.
            ReportSDK.Track("EvmeRioLogin", new Dictionary<string, object> { { "username", username } });
            yield break;
        }
    }
}
