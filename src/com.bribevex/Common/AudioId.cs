namespace com.bribevex.Common
{
	/// <summary>
	/// IDs are grouped by range: 100000 for background music, 2000xx for effects, 300000 for the
	/// red-envelope-rain music.
	/// </summary>
	public enum AudioId
	{
		// 背景音乐
		Bgm = 100000,

		/// <summary>
		/// 所有UI按钮点击时播放
		/// </summary>
		Button = 200000,

		/// <summary>
		/// 关闭窗口时播放		
		/// </summary>
		Close=200001,
		
		/// <summary>
		/// 错误
		/// </summary>
		Error=200002,

		/// <summary>
		/// 格子提示
		/// </summary>
		Hint=200003,

		/// <summary>
		/// 格子正确时触发
		/// </summary>
		Right=200004,

		/// <summary>
		/// 获得物品
		/// </summary>
		ItemGet=200005,
		
		/// <summary>
		/// 过关时触发
		/// </summary>
		PassLevel=200006,

		/// <summary>
		/// 过关时触发，烟花
		/// </summary>
		PassLevelFirwords=200007,

		//设
		WordSign = 200008,
		Word=200009,

		//建造(生成铁塔)
		Build = 200010,


		// 修为增加
		XiuWeiPromote = 200011,

		//碰撞
		Collide = 200012,
		//合并音效
		Combine = 200013,

		//爆炸
		Boom = 200014,

		//球合成升级
		BallLevelUp = 200015,

		/// <summary>
		/// Effect IDs run consecutively from 200000, so the next new effect takes 200022.
		/// </summary>
		GoldBoom = 200016,

		Lose = 200017,
		Win = 200018,
		Table = 200019,
		Collide1 = 200020,
		BoxLand = 200021,


        /// <summary>
        /// 红包雨BGM
        /// </summary>
        HongBaoLaiLa = 300000,

		

    }
}
