namespace com.bribevex.SDK.Curvy
{
    /// <summary>
    /// 模型透明渲染（本游戏只用到它的 AlphaType 作为 IActor 的属性类型）
    /// </summary>
    public class ModelAlphaRender
    {
        public enum AlphaType
        {
        }
    }
}
