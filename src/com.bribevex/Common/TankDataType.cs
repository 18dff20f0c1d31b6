using System;

namespace com.bribevex.Common
{
	// 坦克数据类型
	[Flags]
	public enum TankDataType
	{
		/// <summary>
		/// Bits start at 1&lt;&lt;1, so value 1 belongs to no named flag. All is its own bit,
		/// 1&lt;&lt;10 (1024), not the union of the others.
		/// </summary>
		Invalid             = 0,   // 无效

        //加一个标示，作为发射子弹的依据。
		CombatText          = 1<<1,   // 作战卡牌
		Destroy             = 1<<2,   // 坦克销毁
		HP                  = 1<<3,   // 坦克生命值
		Name                = 1<<4,   // 坦克昵称
		State               = 1<<5,   // 坦克作战状态
		TuiJin              = 1<<6,   // 坦克推进数据（时间、推进力度
		Blindage            = 1<<7,   // 坦克命中护甲类型

		// action组织，主要是针对Invoke，包括针对FSMAction的调用、针对其他组件的调用。
		// 因为我们要修改Invoke数据，实现链式回调，比如其中的print改为打印所有INVOKE.
		// 原来就是调用FSM_Action里的print，这个action有很多用。
		// 故而短期内把具体执行的Action独立出INvoke部分，降低Invoke的任务。
		ReportAction        = 1<<8,  //Action的执行。以前该纬度数据是和 坦克数据配置表在一起的。所以具体的action执行要独立出该纬度，单独管理，否则，会越来越对， invoke也越来越大。
	    SelectSkill = 1 << 9,

        All = 1 << 10,      // 所有
	}
}
