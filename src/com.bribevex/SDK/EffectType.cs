/*
 * Effect placement modes: by body point, by transform, or in the world.
 */
namespace com.bribevex.SDK
{
	 public enum EffectType
    {
        BindToBodyPoint,
        FollowBodyPoint,
        BornInBodyPoint,
        BindToTransform,
        BornInWorld
    }
}
