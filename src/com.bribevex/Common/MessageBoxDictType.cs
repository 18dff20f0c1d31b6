namespace com.bribevex.Common
{
	// 消息弹出窗口类型
	public enum MessageBoxDictType
	{
		// 登陆出错
		LoginError          = 1,
		// 请重新登录
		Reconnect           = 2,
		// 服务器关闭
		SeverClose          = 3,
		// 亲爱的玩家：为了配合版本更新，我们将在*点*分强行关闭游戏。
		SeverClosing        = 4,
		// 功能不可用
		FunctionUnavailable = 5,
		// 退出
		LogOut              = 6,
		// 数据载入错位
		DataLoadingError    = 7,
		// 提示皇室福袋需付款
		GoodLuckBoxBuy      = 8,
		/// <summary>
		/// Values are explicit and run 1 to 14. Append new types from 15 so existing numbers keep
		/// their meaning.
		/// </summary>
		BeginnerSkip        = 9,
		FangChenMi1         = 10,
		FangChenMi2         = 11,
		//强制更新
		ForceUpdate         = 12,
		// 通用弹框
		MessageBox3         = 13,

		///退出提示
		ExitTishi = 14,

    }
}
