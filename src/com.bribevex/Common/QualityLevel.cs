namespace com.bribevex.Common
{
	/// <summary>
	/// Values come from position: Low is 0 and High is 1.
	/// </summary>
	public enum QualityLevel
	{
		/// <summary>
		/// 普通
		/// </summary>
		Low,
		/// <summary>
		/// 超清
		/// </summary>
		High
	}
}
