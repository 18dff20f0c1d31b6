namespace com.bribevex.SDK.UI
{
    // 界面动态特效
    public enum UIDynamicEffectName
    {
        // 飘字提示
        Prompt,
        // 气泡
        QiPao,
        // 连击
        DoubleClick,
    }
}
