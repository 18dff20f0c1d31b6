/*
 * Runs the data manager's startup coroutine to the end, synchronously, and steps into every nested
 * IEnumerator it yields.
 */
using System.Collections;
using com.bribevex;

namespace Game.Tests
{
    internal static class GameData
    {
        // 启动时的加载(CommonManager.InitAsync 里做的那一步);DataManager 只加载一次
        internal static void LoadAtStart()
        {
            Run(ManagerMediator.DataManager.InitAsync());
        }

        private static void Run(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                // Yielded values that are not enumerators only advance the loop.
                if (routine.Current is IEnumerator inner)
                {
                    Run(inner);
                }
            }
        }
    }
}
