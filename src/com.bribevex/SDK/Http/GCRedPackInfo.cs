namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// redPackInfo 的回复：玩家红包 Id、是否有待开的红包、余额（分）
    /// </summary>
    public class GCRedPackInfo : GCBase
    {
        public string id;
        public bool redPackExist;
        public int redPackTotal;
    }
}
