namespace com.bribevex.Common
{
	// Bool枚举类型
	public enum BoolEnum
	{
		/// <summary>
		/// Values come from position: False is 0 and True is 1. Keep this order.
		/// </summary>
		False,			// 假
		True,			// 真
	}
}
