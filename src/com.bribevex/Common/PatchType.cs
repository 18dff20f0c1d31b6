namespace com.bribevex.Common
{
	/// <summary>
	/// Values come from position, starting at 0, so append new kinds at the end.
	/// </summary>
	public enum PatchType
	{
		/// <summary>
		/// 全部更新
		/// </summary>
		All,
		/// <summary>
		/// 只更新资源
		/// </summary>
		OnlyResource,
		/// <summary>
		/// 只更新代码
		/// </summary>
		OnlyCode,
        /// <summary>
        /// 只更新DataAsset
        /// </summary>
        OnlyData,
	}
}
