/*
 * Table template contract: id, source line index, field mapping.
 */
namespace com.bribevex.Common
{
	// 表格模版基类
	public interface ITableTemplateBase : IData
	{
		// 模版ID
		int TemplateId { get; }
		int LineIndex {get;}

		// 数据映射
		void MapData(ITableSerializer s);
	}
}
