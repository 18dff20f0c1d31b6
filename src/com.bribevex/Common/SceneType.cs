namespace com.bribevex.Common
{
	// 场景类型
	public enum SceneType
	{
		// 游戏
		Game,

		// 登陆
		Login,
		// 场景控制
		SceneLoader,
		//大厅
		Hall,
		//战斗
		Combat
	}
}
