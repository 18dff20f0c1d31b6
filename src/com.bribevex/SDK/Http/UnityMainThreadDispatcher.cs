/*
 * Queue of actions that any thread may add and that this MonoBehaviour's Update runs on the main
 * thread, one after another, until the queue is empty.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 把其它线程（网络回调）交来的动作放到主线程的 Update 里执行
    /// </summary>
    public class UnityMainThreadDispatcher : SingletonMonoBehaviour<UnityMainThreadDispatcher>
    {
        private readonly Queue<Action> _actions = new Queue<Action>();

        /// <summary>
        /// 可在任意线程调用
        /// </summary>
        public void Enqueue(Action action)
        {
            lock (_actions)
            {
                _actions.Enqueue(action);
            }
        }

        private void Update()
        {
            while (true)
            {
                Action action;
                // The lock is held only while one action is taken. Other threads can enqueue while
                // that action runs, and anything added meanwhile runs in the same Update.
                lock (_actions)
                {
                    if (_actions.Count == 0)
                    {
                        return;
                    }
                    action = _actions.Dequeue();
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // A failing action is logged, and the loop moves on to the next one.
                    LogManager.LogException(e);
                }
            }
        }
    }
}
