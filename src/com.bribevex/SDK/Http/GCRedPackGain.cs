/*
 * Plain data class whose public fields, added to GCBase, receive the parsed redPackGain reply.
 */
namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// redPackGain 的回复：本次红包金额、余额（分），以及是否还有待开的红包
    /// </summary>
    public class GCRedPackGain : GCBase
    {
        public bool redPackExist;
        public int redPackTotal;
        public int amount;
    }
}
