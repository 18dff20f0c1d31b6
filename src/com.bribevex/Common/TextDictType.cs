namespace com.bribevex.Common
{
	// 文字字典条目类型
	public enum TextDictType
	{
		/// <summary>
		/// Keys are grouped in ranges: 1000s for general text, 5200s for time units, 9500s for
		/// login and 10000 onward for gameplay text.
		/// </summary>
		Percent = 1000,
		Level1 = 1001,
		Level2 = 1002,
		Plus = 1003,
		Minus = 1004,
		Multiply = 1005,
		JingLianLevel = 1006,
		Wearer = 1007,//穿戴者
		UseItem = 1008, //使用道具
		ExpPlus = 1009,
		MessageBoxTitle = 1010,
		QualityPinJi = 1011,//品级
		SquareBrackets = 1012,//方括号
		Colon = 1013,//冒号
		JinShengLevel = 1014,//进阶
		JinJieLevel = 1015,//境界
		RemainTimes = 1016,//剩余次数
		Wan = 1017,//万
		ChouKaSuccess = 1018,//抽卡成功
		JiNeng = 1019,//技能
		Days = 1020,
		CountDownTime = 1021,

		ExistMinGanWord = 1022,
		Yi = 1023,
		JinTiao = 1024,
		EveryHour = 1025, // 每小时
		Unit = 1026,
		Level3 = 1027,
		/// <summary>
		/// Time-unit names run 5200 to 5207, from seconds up to the "ago" suffix.
		/// </summary>
		SecondsName = 5200,
		MinuteName = 5201,
		HourName = 5202,
		DayName = 5203,
		WeekName = 5204,
		MonthName = 5205,
		YearName = 5206,
		TimeAgo = 5207,
		
		/// <summary>
		/// Login-related keys run 9500 to 9506.
		/// </summary>
		LoginBanBenXinXi = 9500,
		LoginMoRenFuWuQiMingCheng = 9501 ,
		ServerWithZone = 9502,
		LoginChooseServerTip = 9503,

		BuyAready = 9504,  //购买
		Yuan = 9505,//元
		CurrentServerNoOpen  =  9506,  
		
		/// <summary>
		/// Entries whose comment shows {0} expect one format argument when the text is looked up.
		/// </summary>
		LevelCount = 10000, //第{0}关
		BuyPrice = 10001,//花费{0}元可以开启
		GoldNoEnough = 10002,
		DontPassAllLevel = 10003, //没通过所有关卡
		RestartCurrentLevel = 10004,//重新开始当前关卡
		LookVideoGetTiLi = 10005,//看视频可以领取{0}点体力
		TiLiUseUp = 10006,//体力不足
		TiLiFull = 10007,//体力充满了
		LookVideoGetTiLiHint = 10008,//观看广告，获取体力
		GetTiLi = 10009,//看广告获得
		FinishLevel = 10010,//通关价格
		TiLiAlreadyFull = 10011,//本回合体力已获取上限
		AlreadyFull = 10012,//已经上限
		GetRedPacketCondition = 10013,//等级到达{0}级就可以开启
		DontDeblockingCell = 10014,//未解锁面板
		XiuWeiTiSheng = 10015,//修为提升
		JingJieTiSheng = 10016,//境界已提升
		XunXian = 10017,//寻仙经验
		NoEnoughTiShengXiuWei = 10018,//无足够奖励
		NoEnoughTiShengJingJie = 10019, //无足够奖励
		NoEnoughXunXian = 10020, //无足够奖励

		XianJing = 10021,
		XiuWei = 10022,
		BackHomeCanTiShengXiuWei = 10023,//回家可提升修为
		BackHomeCanXunXian = 10024,//回家可提升寻仙经验
		BackHomeCanTiShengJingJie = 10025,//回家可提升境界
		HuoDe = 10026,//XX仙境 获得
		JieJiaoXianYou = 10027,
		IdiomNoExplainHint = 10028, // 该题暂无解析
		IdiomDontUseHint = 10029, //当前剩余X道题，请继续使用
		IdiomTiaoZhanTime = 10030, // 128s
		IdiomXiuLianTi = 10031, // 修炼题第1题
		IdiomXiuLianTimes = 10032, // 剩余X次
		IdiomXiuLianAnswer = 10033, // 正确答案
		IdiomOk = 10034,
		IdiomRestart = 10035, // 重来
		IdiomExplain = 10036, // 题目解析
		IdiomSource = 10037, // 出处：***
		IdiomDianGu = 10038, // 典故
		AntiAddictionTip = 10039,//防沉迷提示
		DaAn = 10040,//答案
		GoldNUM = 10041,//当前金币数
		UnlockLevelNUM =10042,//解锁格子需小于{0}关
		TableName = 10043,//金币转盘
		TurnTip= 10044, //剩余次数
		CurMoney = 10045, //当前等级对应价格
			
			
		/// <summary>
		/// Phone-related keys continue the sequence from 10046 to 10060, so the next free key is
		/// 10061.
		/// </summary>
		PhoneRedPacketExchangeTips = 10046, //红包兑换限制
		PhoneProgressExchangeDes = 10047, //红包兑换碎片
		PhoneReceivedTitle=10048, //已获得

		PhoneResidueDegreeTitle=10049, //剩余兑换次数


		PhoneFragmentNotEnoughDes=10050, //碎片不足

		PhoneExchangeTips=10051, //话费兑换碎片
		PhoneNotLuckNumDes=10052, //没有抽奖次数


		PhoneFreeLuckNumTitle=10053, //免费
		PhoneGetMoreLuckNumTitle=10054, //次数


		PhoneVideoTaskDes=10055, //观看视频

		/// <summary>
		/// Its comment shows {0} and {1}, so this text takes two format arguments.
		/// </summary>
		PhoneOpenRedPacketNumTaskDes=10056, //红包开出{0}/{1}次
		PhoneButtonReceiveTitle=10057, //领取

		PhoneButtonNotCompleteTitle=10058, //未完成
		PhoneButtonCompleteTitle=10059, //已领取


		PhoneVideoLuckTitle=10060, // 视频幸运抽奖


	}
}
