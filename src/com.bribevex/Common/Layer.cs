/*
 * Unity layer numbers, held within Unity's 0–31 range; as a layer mask, Terrain 13 becomes 1 << 13
 * = 8192.
 */
namespace com.bribevex.Common
{
	// 层次
	public enum Layer
	{
		Default = 0,
		UI                  = 5,
		UDFStart            = 7,
		UI3D                = 8,
		SceneHighlight      = 9,
		UI2DHighlight       = 10,
		UI3DHighlight       = 11,
		Terrain             = 13,
		TerrainEffect       = 14,
		TankRole            = 15,
		TankEffect          = 16,
		StandTable          = 17,
		Terrain_Surface     = 18,
        Map = 19,
	}
}
