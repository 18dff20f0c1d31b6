using Xunit;

// 引擎替身与单例是进程内的静态状态:测试逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
