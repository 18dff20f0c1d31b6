namespace com.bribevex.Context.UI
{
	// UI标签
	public enum UITag
	{
		// 遮罩(幕布)
		UIMask,
	}
}
