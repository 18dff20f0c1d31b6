namespace com.bribevex.Common
{
	// 游戏对象类型
	public enum ObjectType
	{
		// 静态物体
		Matter,
		// 动态物体
		Actor,
		// 电影表现
		MovieBehaviour,
		// 坦克对象(编辑器专用
		TankObject,
		// 任务队列
		TaskQueue,
		// 交锋(编辑器专用
		JiaoFeiStage,

		// 元宝盒子
		YouTianBox,
		// 观察者
		Observer,

		// 倒计时
		CountDown,
        //组ID
		GroupId,
	}
}
