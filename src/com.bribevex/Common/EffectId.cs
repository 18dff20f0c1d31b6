/*
 * Combat effect ids grouped in blocks of ten thousand: two battle blocks up to 19999 and
 * 20000–29999, the 30000s for deaths, the 40000s for the MJ buffs, and 50000 onward for the TJ
 * buffs. Separator members mark the bounds of a block.
 */
namespace com.bribevex.Common
{
	// 战斗特效
	// 约定：
	// 1.不超出int范围，-int.MaxValue -> int.MaxValue 【因为框架限制】
	// 2.偏移：区分优先级
	// 3.特效结束时自动销毁前缀：Destroy_
	// 4.加载优先级，LOWER_CASE_WITH_UNDERSCORES()不同优先级，用大写字母开头做特效次序分割1. all_
	public enum EffectId
	{
		// 战斗-前特效间隔标志(ID：0-9999)
		BattleStartSeparator = 0,
		// 开场狗斗buff-关流淌暗燃的火焰01
		Buff_Fire = BattleStartSeparator + 1,
		// 开场狗斗buff-关流淌暗燃的火焰02
		Buff_Smoke = Buff_Fire + 1,

		/// <summary>
		/// This second block of the first range restarts at 10000. Members below chain by +1, so
		/// Other_FullEnergy is 10001 and inserting one member shifts every later id.
		/// </summary>
		Other_AddEnergy = 10000,
		// 战斗满能量
		Other_FullEnergy = Other_AddEnergy + 1,
		// 搜索战场-爆兜
		Other_BaoDou = Other_FullEnergy + 1,
		// 搜索战场-坦克选中-攻击者
		Other_TankSelected_Attacker = Other_BaoDou + 1,
		// 搜索战场-坦克选中-主目标
		Other_TankSelected_MainTarget = Other_TankSelected_Attacker + 1,
		// 搜索战场-坦克选中-其他目标
		Other_TankSelected_OtherTarget = Other_TankSelected_MainTarget + 1,
		// 击地炸弹尘土
		HitGroundSmoke_AP = Other_TankSelected_OtherTarget + 1,
		// 战斗-增加补给值
		BFX_Other_AddHeal = HitGroundSmoke_AP + 1,
		// 搜索战场-坦克选中-Boss
		Other_TankSelected_Boss = BFX_Other_AddHeal + 1,
		// 战斗-恢复生命值
		BFX_Buff_AddHealth = Other_TankSelected_Boss + 1,
		// 战斗-销毁特效-死亡-沙袋
		BFX_Destroy_Death_ShaDai = BFX_Buff_AddHealth + 1,
		// 战斗-销毁特效-命中-沙袋
		BFX_Destroy_Hit_ShaDai = BFX_Destroy_Death_ShaDai + 1,
		// 战斗-前特效间隔标志
		BattleEndSeparator = 19999,

		// 战斗-后特效间隔标志(ID：20000-29999)
		// 追击-命中
		ZhuiJi_Hit_AP = 20000,
		// 追击-火焰左侧
		ZhuiJi_Somek_Left = ZhuiJi_Hit_AP + 1,
		// 追击-火焰右侧
		ZhuiJi_Somek_Right = ZhuiJi_Somek_Left + 1,

		// 死亡(ID：30000-39999)
		// 死亡-公共
		Death_Public = 30000,

		TuanWar_Hit = 30001,

		TuanWar_Hit_Ap = 30002,

		//麻将buff
        MJStartSeparator = 40000,
        /// <summary>
        /// These buff ids lie strictly between the two MJ separators.
        /// </summary>
        MJBuff_Attack = 40001,
        MJBuff_Defense = 40002,
        MJBuff_Energy = 40003,
        MJBuff_Tactic = 40004,
        MJBuff_Tactic_All = 40005,
        MJDeBuff_Energy = 40006,
        MJEndSeparator = 49999,


	    /// <summary>
	    /// Starts a block beyond every separator.
	    /// </summary>
	    TJBuff_Attack = 50000,
        TJBuff_Defense = 50001,

	}
}
