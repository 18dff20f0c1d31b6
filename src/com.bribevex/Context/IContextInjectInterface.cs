/*
 * Internal contract for injecting the scene's context view GameObject.
 */
using UnityEngine;

namespace com.bribevex.Context
{
	// 场景ContextView注射接口
	interface IContextInjectInterface
	{
		GameObject ContextView { get; set; }
	}
}
