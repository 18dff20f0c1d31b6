/*
 * Base for loaders that load through Resources and are complete once constructed.
 * WaitForCompleteAsync lets a coroutine wait on a loader, and it ends without yielding anything.
 * Release(ref loader) runs the subclass cleanup and clears the caller's variable.
 */
using System.Collections;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 资源加载器基类：Resources 同步加载，创建时即完成
    /// </summary>
    public abstract class AbstractResourceLoader
    {
        public bool IsSuccess { get; protected set; }

        public IEnumerator WaitForCompleteAsync()
        {
            yield break;
        }

        /// <summary>
        /// 释放加载器（及其实例），并把引用置空
        /// </summary>
        public static void Release<T>(ref T loader) where T : AbstractResourceLoader
        {
            // A null loader is ignored. Because the variable is set to null after release, a
            // second Release call does nothing.
            if (null == loader)
            {
                return;
            }
            loader.OnRelease();
            loader = null;
        }

        protected virtual void OnRelease()
        {
        }
    }
}
