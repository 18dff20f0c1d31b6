namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// Values are explicit, so reordering members does not change the stored numbers.
    /// </summary>
    public enum Platform
    {
        /// <summary>
        /// 无渠道
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 应用宝渠道。
        /// </summary>
        YYB = 1,
        //UC渠道
        UC = 2,
        /// <summary>
        /// 华为渠道
        /// </summary>
        HuaWei = 3,
        /// <summary>
        /// OPPO
        /// </summary>
        OPPO = 4,

        /// <summary>
        /// 小米
        /// </summary>
        MI = 5,

        /// <summary>
        /// 魅族
        /// </summary>
        MeiZu = 6,
        /// <summary>
        /// VIVO
        /// </summary>
        VIVO = 7,

        XIEHONG=8,

        YOUCHENG=9,

        XUANZANG=10,

        LUOBOWAN=11,

        /// <summary>
        /// 官方渠道
        /// </summary>
        QUICK=12,

    }

    /// <summary>
    /// IOSQUICK uses 12, the same number as Platform.QUICK, so a cast between the two enums maps
    /// one onto the other.
    /// </summary>
    public enum IOSPlatform
    {
        IOSQUICK =12,
        IOSAPPSTORE=17

    }
}
