/*
 * Sends POST requests on thread-pool tasks and hands the results back to the main thread.
 * Successful replies go into a concurrent queue that the main thread drains with
 * GetBufferedMessage. Failures pass through UnityMainThreadDispatcher, which logs them and calls
 * errorHandlerAction. Init obtains that dispatcher, so it must run before any error can be
 * delivered.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using com.bribevex.Common;

namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 简单的 HTTP 客户端：POST 消息正文，回复放进缓冲队列，由主线程逐条取出；失败或超时在主线程调用 errorHandlerAction
    /// </summary>
    public static class NetworkManager
    {
        /// <summary>
        /// 网络错误（连接失败、超时、服务器返回错误码）的处理
        /// </summary>
        public static Action errorHandlerAction;

        /// <summary>
        /// Concurrent because request tasks enqueue while the main thread dequeues.
        /// </summary>
        private static readonly ConcurrentQueue<Message> s_Messages = new ConcurrentQueue<Message>();
        private static HttpClient s_Client;
        private static UnityMainThreadDispatcher s_Dispatcher;

        /// <summary>
        /// 初始化（主线程调用）
        /// </summary>
        public static void Init()
        {
            if (null == s_Client)
            {
                // The client never times out by itself; each request gets its own limit from the
                // token below.
                s_Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
            }
            s_Dispatcher = SingletonMonoBehaviour<UnityMainThreadDispatcher>.Instance;
        }

        /// <summary>
        /// 发送消息：POST payload 到 url，回复以 type 为类型进入缓冲队列
        /// </summary>
        public static void SendMessage(string url, string type, byte[] payload, int timeout = 5000)
        {
            if (null == s_Client)
            {
                // A send made before Init runs Init on the calling thread.
                Init();
            }
            // Fire-and-forget: the call returns at once, and the reply arrives later through the
            // queue or the error path.
            Task.Run(() => Send(url, type, payload, timeout));
        }

        private static async Task Send(string url, string type, byte[] payload, int timeout)
        {
            try
            {
                // The timeout in milliseconds (default 5000) covers both the request and the
                // reading of the body. When it expires, the cancellation surfaces as an exception
                // caught below.
                using (var cts = new CancellationTokenSource(timeout))
                using (var content = new ByteArrayContent(payload ?? new byte[0]))
                {
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "utf-8" };
                    using (HttpResponseMessage response = await s_Client.PostAsync(url, content, cts.Token))
                    {
                        byte[] body = await response.Content.ReadAsByteArrayAsync(cts.Token);
                        // The body is read before the status check and is dropped on an error
                        // status.
                        if (!response.IsSuccessStatusCode)
                        {
                            OnError(type, "HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase);
                            return;
                        }
                        // Each reply is tagged with the request type so the main thread can route
                        // it.
                        s_Messages.Enqueue(new Message(type, body));
                    }
                }
            }
            catch (Exception e)
            {
                OnError(type, e.Message);
            }
        }

        // 在主线程记录日志并通知
        private static void OnError(string type, string error)
        {
            // Runs inside the dispatcher's Update, so logging and the handler happen on the main
            // thread.
            s_Dispatcher.Enqueue(() =>
            {
                LogManager.LogError("NetworkManager", type, error);
                if (null != errorHandlerAction)
                {
                    errorHandlerAction();
                }
            });
        }

        public static bool HasBufferedMessage()
        {
            return !s_Messages.IsEmpty;
        }

        /// <summary>
        /// 取出最早到达的一条回复，没有时返回 null
        /// </summary>
        public static Message GetBufferedMessage()
        {
            // Replies come out in arrival order, which can differ from send order when requests
            // overlap.
            Message msg;
            return s_Messages.TryDequeue(out msg) ? msg : null;
        }

        /// <summary>
        /// 设备唯一标识，与 PlatformDevice.Udid 相同
        /// </summary>
        public static string GetUDID()
        {
            return UnitySingletonPersistent<PlatformDevice>.Instance.Udid;
        }
    }
}
