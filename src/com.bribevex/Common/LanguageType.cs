namespace com.bribevex.Common
{
	// 多语言下拉菜单元素
	public enum LanguageType
	{
		// 大陆简体
		SimplifiedChinese = 0,
		// 繁体
		TraditionalChinese = 1,
		// 英文
		English = 2,
	}
}
