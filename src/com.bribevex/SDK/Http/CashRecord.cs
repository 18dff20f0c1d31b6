/*
 * Plain record of one cash-out entry for display: date text, amount, id and review state.
 */
namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 提现记录（界面显示用）
    /// </summary>
    public class CashRecord
    {
        public string cashDate;
        // 金额，分
        public int cashNum;
        public string cashID;
        // 是否审核完成
        public bool isShenHe;
    }
}
