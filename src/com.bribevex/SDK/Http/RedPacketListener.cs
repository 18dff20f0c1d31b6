namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 红包回调接口
    /// </summary>
    public interface RedPacketListener
    {
        /// <summary>
        /// 红包信息初始化成功
        /// </summary>
        void onInitSuccess();

        /// <summary>
        /// 点击开红包：调用方完成条件（如看视频）后调 RedPacketManager.OpenRedPacket
        /// </summary>
        void onOpen();
    }
}
