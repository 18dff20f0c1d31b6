/*
 * Declares the UI animation group types Default and Num.
 */
namespace com.bribevex.SDK
{
    // 界面动效组类型
    public enum UIActorGroupType
    {
        Default,
        Num,
    }
}
