namespace com.bribevex.Common
{
	// 动作
	public enum AnimationId
	{
		// 站立
		Stand = 0,

		// 行走
		Walk = Stand + 1,

		// 攻击
		Attack = Walk + 1,

		// 近战攻击
		Attack_CloseUp = Attack + 1,

		// 技能攻击
		Attack_Skill = Attack_CloseUp + 1,

		// 受击1
		Hit_1 = +Attack_Skill + 1,

		// 受击2
		Hit_2 = Hit_1 + 1,

		// 死亡-弱
		DeathWeak = Hit_2 + 1,

		// 死亡-强
		DeathStrong = DeathWeak + 1,
		// 收能量
		AddEnergy = DeathStrong + 1,
		// 说话
		Stop = AddEnergy + 1,
		// 转身
		Turn = Stop + 1,
		/// <summary>
		/// 抽卡洗牌
		/// </summary>
		ChouKa_XiYou = Turn + 1,
		/// <summary>
		/// 抽卡战士
		/// </summary>
		ChouKa_ZhanShi = ChouKa_XiYou + 1,


		/// <summary>
		/// 站立死亡
		/// </summary>
		DeathStand = ChouKa_ZhanShi + 1,

	    //走--追击模式
	    Walk_ZhuiJi = DeathStand + 1,
	    //攻击--追击模式
        Attack_ZhuiJi =Walk_ZhuiJi + 1,

	}
}
