namespace com.bribevex.Context.Game
{
    /// <summary>
    /// 游戏服务接口：GameContext 绑定到 GSService，各命令注入使用
    /// </summary>
    public interface IGSService
    {
    }
}
