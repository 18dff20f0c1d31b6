/*
 * Tag ids; Untagged and MainCamera share Unity's built-in tag names.
 */
namespace com.bribevex.Common
{
	public enum Tag
	{
		Untagged = 0,
		MainCamera = 1,
		UIRoot = 2,
		ColliderTrigger = 3,
	}
}
