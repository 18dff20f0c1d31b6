namespace com.bribevex.Common
{
	// 物品类型
	public enum ItemType
	{
		/// <summary>
		/// 金币
		/// </summary> 
		GOLD = 1,
        /// <summary>
        /// 红包碎片
        /// </summary> 
        RED_PACK_CHIP = 5,
        /// <summary>
        /// 话费碎片
        /// </summary> 
        PHONE_CHIP = 6

    }
}
