/*
 * Slots 0 to 6 of a ShowParams array, one for each kind of show argument.
 */
namespace com.bribevex.Context.UI
{
    // 界面显示参数（ShowParams）中各参数的位置
    public enum UIParamIndex
    {
        LeftBtnAction = 0,
        RightBtnAction = 1,
        Title = 2,
        TipText = 3,
        WarningTipText = 4,
        TableShowData = 5,
        MessageTextBoxType = 6,
    }
}
