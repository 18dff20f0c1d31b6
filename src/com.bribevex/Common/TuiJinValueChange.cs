namespace com.bribevex.Common
{
	// 推进值变化类型
	public enum TuiJinValueChange
	{
		// 推进
		TuiJin,
		// 入场
		Entrance,
		// 回合
		Round,
		// 死亡
		Dead,
	}
}
