/*
 * Show tween type that adds nothing to TweenBase's behavior.
 */
#pragma warning disable 1591

namespace com.bribevex.Context.UI
{
	using com.bribevex.Common;
	using com.bribevex.SDK;
	using UnityEngine;
	using UnityEngine.UI;

	public class UIShowTween : com.bribevex.SDK.TweenBase
	{
		
	}
}
