namespace com.bribevex.Common
{
    /// <summary>
    /// 跨场景保留的 MonoBehaviour 单例：第一次访问时创建，所在 GameObject 标记为 DontDestroyOnLoad
    /// </summary>
    public class UnitySingletonPersistent<T> : SingletonMonoBehaviour<T> where T : UnityEngine.MonoBehaviour
    {
        public new static T Instance
        {
            get { return TouchInstance(true); }
        }
    }
}
