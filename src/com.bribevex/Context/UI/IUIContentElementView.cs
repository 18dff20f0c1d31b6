/*
 * Gives a prefab path and count, sets up each object by index, and is awaitable via coroutine.
 */
using System.Collections;
using UnityEngine;

namespace com.bribevex.Context.UI
{
	// UI内容元素接口
	public interface IUIContentElementView
	{
		string GetElementPrefabResourcePath();

		int ElementCount();

		void OnInitializeElement(GameObject go, int dataIndex);

		IEnumerator WaitForFinishInitializeElementAsync();
	}
}
