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

            ManagerMediator.TaskQueueManager.Tick(0.3f);
            Assert.Equal(0, ran);
            ManagerMediator.TaskQueueManager.StopGroup("TestStop");
            ManagerMediator.TaskQueueManager.Tick(0.3f);

            Assert.Equal(1, ran);
            Assert.Equal(0, cancelled);
            ManagerMediator.TaskQueueManager.Tick(1f);
            Assert.Equal(1, ran);
        }
    }
}
