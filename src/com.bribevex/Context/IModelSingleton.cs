namespace com.bribevex.Context
{
	// 模型单例接口
	public interface IModelSingleton
	{
		// 模型初始化
		void Init();

		// 清空模型数据
		void Clear();

		// 拉取数据后的回调
		void OnLoadData();

		// 玩家登录前的回调
		void OnHumanLoginBefore();

		// 玩家登录的回调
		void OnHumanLogin();

		// 玩家登录后的回调
		void OnHumanLoginAfter();

		// 进入大厅之后的回调
		void AfterEnterHallScene();

		/// <summary>
		/// Elapsed time is in seconds, as in IObject.Tick.
		/// </summary>
		void Tick(float deltaTimeInSecond);
	}
}
