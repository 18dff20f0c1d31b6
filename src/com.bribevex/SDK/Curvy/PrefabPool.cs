namespace com.bribevex.SDK.Curvy
{
    /// <summary>
    /// 演员的预制池（本游戏只在 IActor 的属性类型里出现，没有成员被调用）
    /// </summary>
    public class PrefabPool
    {
    }
}
