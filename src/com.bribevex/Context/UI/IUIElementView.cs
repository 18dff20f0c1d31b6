/*
 * UI element exposing its transform, click delegate and registration hook.
 */
using com.bribevex.SDK.UI;
using UnityEngine;

namespace com.bribevex.Context.UI
{
	// UI元素接口
	public interface IUIElementView
	{
		Transform Transform { get; }
		EventTriggerListener.PointerDelegate OnClickDelegate { get; }
		void OnRegister();
	}
}
