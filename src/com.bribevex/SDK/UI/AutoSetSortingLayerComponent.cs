/*
 * Copies the sorting layer of the nearest ancestor Canvas onto every Canvas on this node and its
 * children, inactive ones included. The search starts at the parent, so a Canvas on this node
 * itself is never the source.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 把自身及子节点上的 Canvas 放到上层（所在界面）Canvas 的排序层
    /// </summary>
    public class AutoSetSortingLayerComponent : MonoBehaviour
    {
        public void AutoReset()
        {
            SetSortingLayerOfParentCanvas(gameObject);
        }

        internal static void SetSortingLayerOfParentCanvas(GameObject go)
        {
            Canvas parentCanvas = null;
            for (Transform parent = go.transform.parent; null != parent && null == parentCanvas; parent = parent.parent)
            {
                parentCanvas = parent.GetComponent<Canvas>();
            }
            // With no Canvas above, nothing changes.
            if (null == parentCanvas)
            {
                return;
            }
            foreach (Canvas canvas in go.GetComponentsInChildren<Canvas>(true))
            {
                canvas.sortingLayerName = parentCanvas.sortingLayerName;
            }
        }
    }
}
