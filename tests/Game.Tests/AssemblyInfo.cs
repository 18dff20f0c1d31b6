using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// 引擎替身与单例是进程内的静态状态:测试逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    internal static class TestDataFolder
    {
        // 每次测试运行用新的存档目录,不读写玩家自己的存档
        [ModuleInitializer]
        internal static void UseFreshDataFolder()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "BallGameTests-" + Guid.NewGuid().ToString("N")));
        }
    }
}
