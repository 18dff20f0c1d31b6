namespace com.bribevex.Common
{
	// 场景ID
	public enum SceneId
	{
		// 场景控制
		SceneLoader = 1,
		// 登录
		Login = 2,
		// 大厅
		Hall = 3,
	}
}
