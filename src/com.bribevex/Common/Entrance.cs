namespace com.bribevex.Common
{
	// 游戏场景入口
	public enum Entrance
	{
		// 游戏
		Game,
		// 编辑器-战斗元素
		EditorBuilder,
	}
}
