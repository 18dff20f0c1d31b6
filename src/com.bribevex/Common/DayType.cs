namespace com.bribevex.Common
{
	// 天气类型
	public enum DayType
	{
		// 早
		Morning,

		// 中
		Noon,

		// 晚
		Dusk,

		// 夜
		Night,
	}
}
