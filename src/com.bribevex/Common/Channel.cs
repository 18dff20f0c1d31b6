/*
 * Numeric ids of distribution channels; the iOS default sits apart at 10000.
 */
namespace com.bribevex.Common
{
	// 渠道
	public enum Channel
	{
		// 默认
		Default = 1,

		UC = 2,
		// TAP
		TAP = 3,
		YiJie4399 = 4,

		DefaultB = 5,

		YiJie360 = 6,
		YiJie_JinLi = 7,
        YiJie_Dl =8,

        // IOS默认渠道
        IOSDefault = 10000,

	}
}
