namespace com.bribevex.Common
{
	/// <summary>
	/// Values are explicit and run 0 to 8 with no gaps. Add new members after CONFIG, starting at
	/// 9.
	/// </summary>
	public enum BuffType
	{
		//履带钢丈
		LV_DAI_GU_ZHANG=0,
		//装甲损坏
		ZHUANG_JIA_SUN_HUAI=1,
		//炮管钢丈
		PAO_GUAN_GU_ZHANG=2,
		//带油架钢丈
		DAI_YAO_JIA_GU_ZHANG = 3,
		/// <summary>
		/// 发电机钢丈
		/// </summary>
		FA_DONG_JI_GU_ZHANG = 4,
		/// <summary>
		/// 炮塔钢丈
		/// </summary>
		PAO_TA_GU_ZHUANG = 5,
		/// <summary>
		/// 火控钢钢丈
		/// </summary>
		HUO_KONG_GU_ZHUANG = 6,
		/// <summary>
		/// 油箱损坏
		/// </summary>
		YOU_XIANG_SUN_HUI = 7,
		/// <summary>
		/// 配置型道具
		/// </summary>
		CONFIG = 8,

	}
}
