namespace com.bribevex.Common
{
	// 摄像机深度
	public enum CameraDepth
	{
		// 场景
		Scene = -1,

		// UI2D
		UI2D = 10,

		// UI3D
		UI3D = 11,

		// 场景高亮
		SceneHighlight = 20,

		// UI2D高亮
		UI2DHighlight = 21,

		// UI3D高亮
		UI3DHighlight = 22,
	}
}
