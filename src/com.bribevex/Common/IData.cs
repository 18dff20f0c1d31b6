namespace com.bribevex.Common
{
	// 数据对象接口
	public interface IData
	{
		// 导入数据后运行
		void PostImportData();
	}
}
