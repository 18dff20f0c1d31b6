/*
 * Runs actions after a delay or repeatedly, on a clock that only moves when Tick is called. Each
 * scheduled action becomes a Task with a due time. Tick advances the clock and runs each due task
 * once, then either drops it or moves its due time forward by its interval. Tasks carry a group
 * name, and StopGroup removes every task with that name.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.GameLogic
{
    /// <summary>
    /// 任务队列：延时执行、循环执行，按分组停止。时间为游戏时间（秒），由 Tick 推进
    /// </summary>
    public class TaskQueueManager
    {
        private class Task
        {
            public Action Action;
            // 循环间隔，只执行一次的任务为 null
            public Func<float> Interval;
            // 剩余执行次数，小于 0 表示不限
            public int RemainCount;
            public string Group;
            public double DueTime;
            /// <summary>
            /// Lets Tick skip a task removed earlier in the same pass, since Tick walks a copy of
            /// the list.
            /// </summary>
            public bool IsStopped;
        }

        private readonly List<Task> _tasks = new List<Task>();
        private double _time;

        /// <summary>
        /// delay 秒后执行 action
        /// </summary>
        public void DelayAction(Action action, float delay, string group = null)
        {
            // With a count of 1, the first due Tick takes the count to 0 and removes the task, so
            // the null interval is never called.
            Add(action, delay, null, 1, group);
        }

        /// <summary>
        /// 立即执行 startAction，delay 秒后执行 endAction
        /// </summary>
        public void DelayAction(Action startAction, Action endAction, float delay, string group = null)
        {
            // endAction is queued before startAction runs, so a StopGroup issued from startAction
            // already cancels it.
            Add(endAction, delay, null, 1, group);
            if (null != startAction)
            {
                startAction();
            }
        }

        /// <summary>
        /// 每隔 interval 秒执行一次 action，直到 StopGroup
        /// </summary>
        public void LoopAction(Action action, float interval, bool isExecuteImmediately, string group)
        {
            LoopAction(action, () => interval, isExecuteImmediately, group);
        }

        /// <summary>
        /// 每隔 interval() 秒执行一次 action，最多 count 次（小于 0 表示不限）
        /// </summary>
        public void LoopAction(Action action, Func<float> interval, bool isExecuteImmediately, string group, int count = -1)
        {
            // Example: count 3 with isExecuteImmediately runs the action now and leaves 2 for the
            // queue; count 1 runs it now and queues nothing; count 0 does nothing.
            if (isExecuteImmediately && count != 0)
            {
                action();
                if (count > 0)
                {
                    --count;
                }
            }
            if (count != 0)
            {
                // The first gap reads interval() now, and later gaps call it again after each run,
                // so the delegate may return a different length each time.
                Add(action, interval(), interval, count, group);
            }
        }

        public void StopGroup(string group)
        {
            for (int i = _tasks.Count - 1; i >= 0; --i)
            {
                // The match uses ==, so a null group stops every task that was added without a
                // group.
                if (_tasks[i].Group == group)
                {
                    _tasks[i].IsStopped = true;
                    _tasks.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 每帧调用：执行到期的任务
        /// </summary>
        public void Tick(float deltaTimeInSecond)
        {
            _time += deltaTimeInSecond;
            if (_tasks.Count == 0)
            {
                return;
            }
            // Iterating a snapshot lets actions add or stop tasks mid-pass. Tasks added during
            // this pass first run on a later Tick.
            foreach (Task task in _tasks.ToArray())
            {
                // A delay of 0 becomes due on the next Tick, not at once, and a task runs at most
                // once per Tick however late it is.
                if (task.IsStopped || task.DueTime > _time)
                {
                    continue;
                }
                if (task.RemainCount > 0)
                {
                    --task.RemainCount;
                }
                // A negative RemainCount never reaches 0, so such a loop runs until StopGroup.
                if (task.RemainCount == 0)
                {
                    task.IsStopped = true;
                    _tasks.Remove(task);
                }
                else
                {
                    // The next due time counts from the current clock, not from the missed due
                    // time, so a late run causes no catch-up runs.
                    task.DueTime = _time + task.Interval();
                }
                // Bookkeeping is finished before the action runs, so the action may call StopGroup
                // or add new tasks for its own group.
                task.Action();
            }
        }

        private void Add(Action action, float delay, Func<float> interval, int count, string group)
        {
            _tasks.Add(new Task
            {
                Action = action,
                Interval = interval,
                RemainCount = count,
                Group = group,
                DueTime = _time + delay,
            });
        }
    }
}
