namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 红包服务器回复的基类（redPack.htm 的各条回复）
    /// </summary>
    public class GCBase
    {
    }
}
