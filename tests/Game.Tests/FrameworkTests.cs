/*
 * Checks two services that are driven by explicit ticks. The task queue runs a delayed action once
 * its delay has passed, and StopGroup can drop it by group name. The countdown timer reports the
 * whole seconds left while frames advance.
 */
using System.Collections.Generic;
using com.bribevex;
using Xunit;

namespace Game.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void DelayedActionRunsAfterItsTimeAndStopGroupCancelsIt()
        {
            int ran = 0;
            int cancelled = 0;
            ManagerMediator.TaskQueueManager.DelayAction(() => ran++, 0.5f, "TestRun");
            ManagerMediator.TaskQueueManager.DelayAction(() => cancelled++, 0.5f, "TestStop");

            // A 0.3 s tick is short of the 0.5 s delay. The second 0.3 s tick makes 0.6 s, enough
            // to run the action that was not stopped.
            ManagerMediator.TaskQueueManager.Tick(0.3f);
            Assert.Equal(0, ran);
            ManagerMediator.TaskQueueManager.StopGroup("TestStop");
            ManagerMediator.TaskQueueManager.Tick(0.3f);

            Assert.Equal(1, ran);
            Assert.Equal(0, cancelled);
            // The extra tick shows the action ran once and was not repeated.
            ManagerMediator.TaskQueueManager.Tick(1f);
            Assert.Equal(1, ran);
        }

        [Fact]
        public void CountdownTimerReportsTheSecondsLeft()
        {
            GameStart.Ensure();
            var left = new List<int>();
            TimerTimeManager.Instance.AddEveryDelegateToTimeCalc("TestCountdown", 10, left.Add);
            GameStart.RunFrames(70);
            TimerTimeManager.Instance.Tick(0);
            TimerTimeManager.Instance.RemoveFromTimeCalc("TestCountdown");

            // The list must hold exactly the starting 10 and one decrement.
            Assert.Equal(new List<int> { 10, 9 }, left);
        }
    }
}
