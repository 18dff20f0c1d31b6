using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 反射工具
    /// </summary>
    public static class ReflectionUtils
    {
        /// <summary>
        /// 用与参数匹配的构造函数创建 type 的实例
        /// </summary>
        public static object New(Type type, params object[] args)
        {
            return Activator.CreateInstance(type, args);
        }
    }
}
