namespace com.bribevex.SDK
{
	/// <summary>
	/// Only UI_Height is explicit (0). The rest count up by position, so FX_Muzzle is 3 and
	/// Other_OilDrum_Down is 20. Add new points at the end to keep these numbers.
	/// </summary>
	public enum BodyPoint
	{
		/// <summary>
		/// UI位置
		/// </summary>
		UI_Height = 0,
		/// <summary>
		/// 炮塔位置
		/// </summary>
		Part_Turret,
		/// <summary>
		/// 底盘位置
		/// </summary>
		Part_Base,
		/// <summary>
		/// 枪口特效播放点
		/// </summary>
		FX_Muzzle,
		/// <summary>
		/// 发动机特效播放点
		/// </summary>
		FX_Center,
		/// <summary>
		/// 左侧尾焰播放点
		/// </summary>
		FX_MoveSmoke_L,
		/// <summary>
		/// 右侧尾焰播放点
		/// </summary>
		FX_MoveSmoke_R,
		/// <summary>
		/// 尾气特效播放点
		/// </summary>
		FX_GasVent,
		/// <summary>
		/// 弹壳抛出点
		/// </summary>
		FX_BulletBorn,
		/// <summary>
		/// 死亡-弱-特效
		/// </summary>
		FX_DeathWeak,
		/// <summary>
		/// 死亡-强-燃烧
		/// </summary>
		FX_DeathStrong_1,
		/// <summary>
		/// 死亡-强-烟雾
		/// </summary>
		FX_DeathStrong_2,
		/// <summary>
		/// 地面射击音效源
		/// </summary>
		FX_MuzzleGround,
		/// <summary>
		/// 油箱爆炸源
		/// </summary>
		Buff_OilBox,
		/// <summary>
		/// 发动机受损
		/// </summary>
		Buff_Motor,
		/// <summary>
		/// 近战
		/// </summary>
		CloseUp,
		/// <summary>
		/// 视线点
		/// </summary>
		LookAt,
		/// <summary>
		/// 底盘影子
		/// </summary>
		Shadow_Base,
		/// <summary>
		/// 炮塔影子
		/// </summary>
		Shadow_Turret,
		/// <summary>
		/// 油桶Up
		/// </summary>
		Other_OilDrum_Up,
		/// <summary>
		/// 油桶Down
		/// </summary>
		Other_OilDrum_Down,
	}
}
