/*
 * Array element read from a table row, or skipped, via a serializer.
 */
namespace com.bribevex.Common
{
	// 表数据数组元素接口
	public interface ITableDataArrayElement
	{
		void MapData(ITableSerializer s, int lineIndex);

		void SkipField(ITableSerializer s, int lineIndex);

		bool Valid { get; }
	}
}
