namespace com.bribevex.SDK
{
    /// <summary>
    /// UI模型用的预制池
    /// </summary>
    public class UIModelPreloadedPrefabPoolManager : PrefabPoolManager
    {
    }
}
