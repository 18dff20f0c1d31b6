/*
 * Tank kinds numbered 0–4, so Count 5 matches the valid total.
 */
namespace com.bribevex.Common
{
	//坦克子类型
	public enum TankSubType
	{
		Invalid = -1,
		HeavyTank = 0,
		MediumTank = 1,
		LightTank = 2,
		TankDestroyer = 3,
		SelfPropelledGun = 4,
		Count = 5
	}
}
