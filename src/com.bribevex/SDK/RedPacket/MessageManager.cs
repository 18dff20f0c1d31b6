/*
 * Routes server replies to typed handlers. The constructor registers each message type with a
 * closure that parses the JSON into its GC class, rejects null or a nonzero errorCode, and then
 * calls the handler. DispatchMessage clears the waiting UI, decodes the payload and runs the
 * matching closure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.Http;
using UnityEngine;

namespace com.bribevex.SDK.RedPacket
{
    /// <summary>
    /// 活动服务器（commonTool.htm）回复的分发：按消息类型解析成 GC 对象，检查 errorCode，交给处理方法
    /// </summary>
    public class MessageManager : Singleton<MessageManager>
    {
        private readonly Dictionary<string, Action<string>> _handlers = new Dictionary<string, Action<string>>();

        public MessageManager()
        {
            // The type argument sets which class the JSON is parsed into and which HandleMessage
            // is bound as the handler.
            Register<GCPhoneInit>("PHONE_INIT", ChipHandleMessage.HandleMessage);
            Register<GCPhoneSign>("PHONE_SIGN", ChipHandleMessage.HandleMessage);
            Register<GCPhoneDraw>("PHONE_DRAW", ChipHandleMessage.HandleMessage);
        }

        private void Register<T>(string type, Action<T> handler) where T : ActivityGCBase
        {
            // The indexer overwrites, so registering a type again replaces the earlier handler.
            _handlers[type] = json =>
            {
                T gc = JsonUtility.FromJson<T>(json);
                if (null == gc)
                {
                    LogManager.LogError("消息为空:", type);
                    return;
                }
                if (gc.errorCode != 0)
                {
                    LogManager.LogError("服务器返回错误", type, "errorCode:", gc.errorCode);
                    // The error code is also shown to the player as a prompt, and the handler is
                    // not called.
                    Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("服务器返回错误:" + gc.errorCode);
                    return;
                }
                handler(gc);
            };
        }

        /// <summary>
        /// 处理一条服务器回复（主线程）
        /// </summary>
        public void DispatchMessage(Message msg)
        {
            // 回复已到，关掉发送时打开的等待遮罩
            Singleton<UIModel>.Instance.UIBlockRaycastShow = false;
            // Cleared before the lookup, so unknown types and error replies also close the wait.
            Singleton<UIModel>.Instance.IsShowWaitServerResponse = false;

            Action<string> handler;
            if (!_handlers.TryGetValue(msg.Type, out handler))
            {
                LogManager.LogError("未处理的消息:", msg.Type);
                return;
            }
            // The payload is decoded as UTF-8 and handed to the closure as JSON text.
            handler(Encoding.UTF8.GetString(msg.Payload));
        }

        /// <summary>
        /// 时间戳（毫秒，1970 起，UTC）
        /// </summary>
        public static long GetTimeStamp()
        {
            // Forwards to RedPacketManager.
            return RedPacketManager.GetTimeStamp();
        }

        /// <summary>
        /// 字符串的 MD5（小写十六进制）
        /// </summary>
        public static string GetMd5Sign(string str)
        {
            // Forwards to RedPacketManager.
            return RedPacketManager.GetMd5Sign(str);
        }
    }
}
