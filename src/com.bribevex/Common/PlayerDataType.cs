/*
 * Flag set of player data kinds; only Invalid, at zero, is defined.
 */
using System;

namespace com.bribevex.Common
{
	// 玩家数据类型
	[Flags]
	public enum PlayerDataType
	{
		Invalid             = 0, // 无效

	}
}
