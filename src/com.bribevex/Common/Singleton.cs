namespace com.bribevex.Common
{
    /// <summary>
    /// 单例：第一次访问 Instance 时创建
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T s_Instance;

        public static T Instance
        {
            get
            {
                if (null == s_Instance)
                {
                    s_Instance = new T();
                }
                return s_Instance;
            }
        }
    }
}
