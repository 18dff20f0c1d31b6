/*
 * AutoSet copies the nearest ancestor Canvas's sorting layer onto this node's Canvases, using
 * AutoSetSortingLayerComponent's routine.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 界面上的特效：显示时放到所在界面 Canvas 的排序层（这里不渲染，没有层内顺序）
    /// </summary>
    public class SetOrderInLayerComponent : MonoBehaviour
    {
        public void AutoSet()
        {
            AutoSetSortingLayerComponent.SetSortingLayerOfParentCanvas(gameObject);
        }
    }
}
