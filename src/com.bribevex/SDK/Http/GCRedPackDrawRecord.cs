namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// redPackDrawRecord 的回复：最近一次提现记录
    /// </summary>
    public class GCRedPackDrawRecord : GCBase
    {
        public bool recordExist;
        // 提交时间，毫秒（1970 起）
        public long createTime;
        // 金额，分
        public int amount;
        public string orderId;
        // 审核完成
        public bool completed;
    }
}
