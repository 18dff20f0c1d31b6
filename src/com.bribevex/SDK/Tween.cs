namespace com.bribevex.SDK
{
    // 挂在界面节点上的通用动效
    public class Tween : TweenBase
    {
    }
}
