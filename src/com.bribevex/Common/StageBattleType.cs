namespace com.bribevex.Common
{
	// 关卡战斗类型
	public enum StageBattleType
	{
		// PvE
		Pve = 0,
		// PvP
		Pvp = 1,
	}
}
