namespace com.bribevex.Common
{
	//坦克技能类型-->技能图表用
	public enum TankSkillFirstClass
	{
		Invalid = -1,
		//推进技能
		TuiJin,
		//射击技能
		SheJi,
		//伪装技能
		ZhuangTian,
		//瞄准转向技能
		MiaoZhunZhuanXiang,
		//冲撞技能
		ChongZhuang,
		//压(淌)技能
		YanHu,
		//隐藏技能
		YinCang,
		//延时技能(含类型)
		YanTi,
		//修理技能
		XiuLi,

		/// <summary>
		/// Values come from position with TuiJin at 0, so Count is 9, the number of classes.
		/// </summary>
		Count,
	}

	//坦克技能二级类型-->能量条添加技能
	public enum TankSkillSecondClass
	{
		Invalid = -1,
		YiDongSheJi= 0,
		JingZhiSheJi,
		RaoHouSheJi,
		YinCangZhuangTian,
		MiaoZhunZhuangTian,
		Count,
	}
}
