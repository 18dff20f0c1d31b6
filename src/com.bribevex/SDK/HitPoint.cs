/*
 * Hit point ids 0–5: AP misses and hits, then JiaoFei hits.
 */
namespace com.bribevex.SDK
{
	public enum HitPoint
	{
		AP_MissGround = 0,
		AP_Hit_1 = 1,
		AP_Hit_2 = 2,
		AP_MissSky = 3,
		JiaoFei_Hit_1 = 4,
		JiaoFei_Hit_2 = 5
	}
}
