namespace com.bribevex.SDK
{
	// 交互类型
	public enum ActingType
	{
		// 坐标
		Position,
		/// <summary>
		/// Values come from position, so inserting a member shifts every one after it.
		/// </summary>
		RectPosition,
		LineRendererStartPosition,
		LineRendererEndPosition,
		// 大小
		Scale,
		// 旋转
		Rotation,
		// 颜色
		Color,
		// 透明度
		Alpha,
		// 图像填充百分比
		ImageFill,
		// 图像平铺
		ImageTiled,
		// 文本数字
		TextNumber,
	}
}
