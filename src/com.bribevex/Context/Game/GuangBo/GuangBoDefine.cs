/*
 * Holds the broadcast channel enum, valued by declaration order: All 0, Main 1, default 2.
 */
namespace com.bribevex.Context.Game.GuangBo
{
    public static class GuangBoDefine
    {
        /// <summary>
        /// 广播频道：All 首页（没有界面打开时），Main 有界面打开时；表格里的客户端广播在默认频道
        /// </summary>
        public enum GuangBoChannelType
        {
            All,
            Main,
            TYPE_DEFAULT_CHANNEL,
        }
    }
}
