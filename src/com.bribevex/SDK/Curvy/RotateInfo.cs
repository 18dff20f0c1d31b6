namespace com.bribevex.SDK.Curvy
{
    /// <summary>
    /// 变换的旋转数据（本游戏只在 IActor 的属性类型里出现，没有成员被调用）
    /// </summary>
    public class RotateInfo
    {
    }
}
