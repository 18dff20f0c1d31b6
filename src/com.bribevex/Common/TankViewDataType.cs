using System;

namespace com.bribevex.Common
{
	// 坦克(视图)数据类型
	[Flags]
	public enum TankViewDataType
	{
		Invalid             = 0,   // 无效
		/// <summary>
		/// Bits start at 1&lt;&lt;1, so Create is 2 and value 1 is unused.
		/// </summary>
		Create              = 1<<1,   // 创建显示
		Destroy             = 1<<2,   // 销毁显示
		YinCang             = 1<<3,   // 坦克隐藏
	}
}
