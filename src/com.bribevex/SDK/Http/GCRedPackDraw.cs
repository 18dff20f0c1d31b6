/*
 * Plain data class whose public fields receive the parsed reply, adding three fields to GCBase.
 */
namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// redPackDraw（提现）的回复：是否成功、订单号、提现后的余额（分）
    /// </summary>
    public class GCRedPackDraw : GCBase
    {
        public bool success;
        public string orderId;
        public int redPackTotal;
    }
}
