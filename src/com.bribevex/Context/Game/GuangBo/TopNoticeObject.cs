namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 顶部公告：GuangBoModel 排队播放的一条
    /// </summary>
    public class TopNoticeObject
    {
    }
}
