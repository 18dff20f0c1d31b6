/*
 * Table enum contract exposing a combined enum string and a comment.
 */
namespace com.bribevex.Common
{
	// 表模版枚举接口
	public interface ITableTemplateEnum
	{
		// 枚举类型组合成字符串(例:检点红包封装(0;检点红包封装;) (|=了才分行))
		string EnumString { get; }
		string Comment{get;}
	}
}
