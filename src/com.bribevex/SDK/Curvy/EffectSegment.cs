namespace com.bribevex.SDK.Curvy
{
    /// <summary>
    /// 演员身上按ID分段的特效（本游戏只在 IActor 的属性类型里出现，没有成员被调用）
    /// </summary>
    public class EffectSegment
    {
    }
}
