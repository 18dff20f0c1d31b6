/*
 * Manager contract: advance by elapsed seconds, and tear down.
 */
namespace com.bribevex.Common
{
	// 对象管理器接口
	public interface IObjectManager
	{
		void Tick(float deltaTimeInSecond);

		void Destroy();
	}
}
