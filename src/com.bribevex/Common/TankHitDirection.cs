/*
 * Hit directions; Count is 3, the number of valid directions.
 */
namespace com.bribevex.Common
{
	// 坦克命中方向
	public enum TankHitDirection
	{
		Invalid = -1,
		Forward = 0,
		Side = 1,
		Backward = 2,
		Count = 3,
	}
}
