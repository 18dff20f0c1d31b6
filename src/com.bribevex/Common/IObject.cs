/*
 * Game object contract: Guid identity, per-step ticks, a destroy flag and teardown.
 */
namespace com.bribevex.Common
{
	// 对象接口
	public interface IObject
	{
		ulong Guid { get; }

		bool IsNeedDestroy { get; set; }

		void Tick(float deltaTimeInSecond);

		void FixedTick(float deltaTimeInSecond);

		void Destroy();

		string ToString();
	}
}
