/*
 * Contract for copying an object's data either shallowly or deeply.
 */
namespace com.bribevex.Common
{
	// 复制接口,复制对象数据
	public interface ICopyInterface
	{
		object ShallowCopy();
		object DeepCopy();
	}
}
