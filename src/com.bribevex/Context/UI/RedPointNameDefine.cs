namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 红点 Id 定义（UIRedPointManager 以它的值为 Id）；这个游戏没有定义红点
    /// </summary>
    public static class RedPointNameDefine
    {
        public enum RedPointNameType
        {
        }
    }
}
