/*
 * Tags a list element with its data index and the template path used to find reusable elements.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 滚动列表里的一个元素（挂在元素根节点上）：记下它对应的数据下标和生成它的模板
    /// </summary>
    public class UIContentElement : MonoBehaviour
    {
        public int DataIndex;

        public string PrefabPath;
    }
}
