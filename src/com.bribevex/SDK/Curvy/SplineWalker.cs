namespace com.bribevex.SDK.Curvy
{
    /// <summary>
    /// 样条路径行走者（本游戏只在 IActor 的属性类型里出现，没有成员被调用）
    /// </summary>
    public class SplineWalker
    {
    }
}
