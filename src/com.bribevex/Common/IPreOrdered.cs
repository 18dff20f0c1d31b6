/*
 * Covariant view of a current element and the one before it.
 */
namespace com.bribevex.Common
{
	// 前向遍历接口
	public interface IPreOrdered<out T>
	{
		T Current { get; }
		T Pre { get; }
	}
}
