namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// redPackRand 的回复：这次是否出现了红包
    /// </summary>
    public class GCRedPackRand : GCBase
    {
        public bool redPackExist;
    }
}
