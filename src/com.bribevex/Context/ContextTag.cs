namespace com.bribevex.Context
{
	// 场景视图标签
	public enum ContextTag
	{
		// 遮罩(幕布)
		SceneMask
	}
}
