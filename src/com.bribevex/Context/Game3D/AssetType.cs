namespace com.bribevex.Context.Game3D
{
    /// <summary>
    /// 道具ID（BallModel.AddItem 的 id）
    /// </summary>
    public enum AssetType
    {
        // 金币
        Coin = 1,
        // 颜色球
        ColorBall = 3,
        // 炸弹
        Boom = 4,
    }
}
