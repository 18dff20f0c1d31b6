/*
 * Builds one child element per data item from a prefab template, and keeps Elements ordered so
 * each list position equals its DataIndex. Init despawns the previous set using the old callbacks,
 * stores the new callbacks and spawns count elements. AddElementsInternal appends more elements,
 * while RefreshAll and Refresh rerun the initialize callback. Despawned elements are either
 * destroyed or deactivated into a pool keyed by template path, which later spawns reuse. The
 * scroll position is a stored 0..1 vector, set at once or by a coroutine, and a move counter makes
 * sure only the latest move writes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 滚动列表内容：每个数据生成一个元素（从模板预制件实例化，挂在本节点下，名字为模板名加数据下标），
    /// 数据变化后由 RefreshAll / Refresh 重新走初始化回调。回收的元素默认留作复用，isNeedDestroyWhenDespawn 时直接销毁。
    /// </summary>
    public class UIScrollViewContent : MonoBehaviour
    {
        /// <summary>
        /// Live elements in data order; Elements[i].DataIndex is i, because each spawn uses the
        /// current count as its index.
        /// </summary>
        protected readonly List<UIContentElement> Elements = new List<UIContentElement>();

        /// <summary>
        /// Deactivated elements kept for reuse, matched by their PrefabPath.
        /// </summary>
        private readonly List<UIContentElement> _despawned = new List<UIContentElement>();
        private string _prefabPath;
        private Action<GameObject, int> _onInitializeElement;
        private Action<GameObject, int> _onDestroyElement;
        private Action _setUpdateContentSize;
        private Func<int, int> _getElementIndex;
        private bool _isNeedDestroyWhenDespawn;
        private Vector2 _scrollbarValue;
        /// <summary>
        /// Incremented by every move; a running smooth move that sees a different value stops.
        /// </summary>
        private int _scrollbarMoveId;

        /// <summary>
        /// 初始化：按 count 重新生成元素。getElementIndex 给出数据用第几个模板（多个模板时 prefabPath 以逗号分隔）
        /// </summary>
        public void Init(string prefabPath, int count, Action<GameObject, int> onInitializeElement, Action<GameObject, int> onDestroyElement,
            Action setUpdateContentSize, Func<int, int> getElementIndex, bool isNeedDestroyWhenDespawn)
        {
            // Runs before the fields are replaced, so the old elements get the previous destroy
            // callback and the previous destroy-or-pool choice.
            DespawnAll();
            _prefabPath = prefabPath;
            _onInitializeElement = onInitializeElement;
            _onDestroyElement = onDestroyElement;
            _setUpdateContentSize = setUpdateContentSize;
            _getElementIndex = getElementIndex;
            _isNeedDestroyWhenDespawn = isNeedDestroyWhenDespawn;
            AddElementsInternal(count);
        }

        protected void AddElementsInternal(int addCount)
        {
            for (int i = 0; i < addCount; i++)
            {
                // Example: with 3 elements, adding 2 spawns DataIndex 3 and 4.
                UIContentElement element = Spawn(Elements.Count);
                if (null == element)
                {
                    // A missing prefab stops the batch, so fewer than addCount elements may exist;
                    // the size callback still runs.
                    break;
                }
                Elements.Add(element);
                InitializeElement(element);
            }
            _setUpdateContentSize?.Invoke();
        }

        public void RefreshAll()
        {
            // Loops over a copy, so a callback that changes Elements does not break the loop.
            foreach (UIContentElement element in Elements.ToArray())
            {
                InitializeElement(element);
            }
        }

        public void Refresh(int dataIndex)
        {
            UIContentElement element = GetByDataIndex(dataIndex);
            if (null != element)
            {
                InitializeElement(element);
            }
        }

        public UIContentElement GetByDataIndex(int dataIndex)
        {
            // Works as a direct index because list position matches DataIndex; an index out of
            // range returns null.
            return dataIndex >= 0 && dataIndex < Elements.Count ? Elements[dataIndex] : null;
        }

        /// <summary>
        /// 回到列表开头
        /// </summary>
        public void Reset()
        {
            SetScrollbarValue(0f);
        }

        /// <summary>
        /// 销毁全部元素（包括留作复用的）
        /// </summary>
        public void OnDestroyAllElements()
        {
            DespawnAll();
            // After DespawnAll, the pool also holds the elements just despawned, unless they were
            // destroyed outright.
            foreach (UIContentElement element in _despawned)
            {
                GameObjectHelper.Destroy(element.gameObject);
            }
            _despawned.Clear();
        }

        /// <summary>
        /// 等待元素生成完：元素在 Init 里同步生成，这里不用再等
        /// </summary>
        public IEnumerator WaitForSetUpdateRectElementAsync()
        {
            yield break;
        }

        /// <summary>
        /// 滚动条位置 0~1（0 为开头），changeTime 大于 0 时在这段时间里平滑移过去
        /// </summary>
        public void SetScrollbarValue(float value, float changeTime = 0f)
        {
            MoveScrollbar(new Vector2(0f, Mathf.Clamp01(value)), changeTime);
        }

        public float GetScrollbarValue()
        {
            // Returns only y; SetScrollbarValue always sets x to 0.
            return _scrollbarValue.y;
        }

        protected Vector2 ScrollbarValue
        {
            get { return _scrollbarValue; }
        }

        protected void MoveScrollbar(Vector2 value, float changeTime)
        {
            //新的移动让还在进行的移动停下
            int moveId = ++_scrollbarMoveId;
            // A coroutine cannot start on an inactive object, so in that case the value is also
            // set at once.
            if (changeTime <= 0f || !isActiveAndEnabled)
            {
                SetScrollbar(value);
                return;
            }
            // The move starts from the current value, even if an earlier move stopped halfway.
            StartCoroutine(MoveScrollbarAsync(moveId, _scrollbarValue, value, changeTime));
        }

        private IEnumerator MoveScrollbarAsync(int moveId, Vector2 from, Vector2 to, float changeTime)
        {
            for (float time = 0f; time < changeTime; time += Time.deltaTime)
            {
                if (moveId != _scrollbarMoveId)
                {
                    yield break;
                }
                // Example: a changeTime of 0.5 moving y from 0 to 1 gives 0.5 after 0.25 seconds.
                SetScrollbar(Vector3.Lerp(from, to, time / changeTime));
                yield return null;
            }
            // The loop ends before the exact target is reached, so the target is set here, unless
            // a newer move has taken over.
            if (moveId == _scrollbarMoveId)
            {
                SetScrollbar(to);
            }
        }

        private void SetScrollbar(Vector2 value)
        {
            _scrollbarValue = value;
            OnScrollbarValueChanged(value);
        }

        protected virtual void OnScrollbarValueChanged(Vector2 value)
        {
        }

        /// <summary>
        /// 元素走完初始化回调之后
        /// </summary>
        protected virtual void OnElementInitialized(UIContentElement element)
        {
        }

        private void InitializeElement(UIContentElement element)
        {
            // Called with the element's own DataIndex, both on spawn and on refresh.
            _onInitializeElement?.Invoke(element.gameObject, element.DataIndex);
            OnElementInitialized(element);
        }

        private UIContentElement Spawn(int dataIndex)
        {
            string prefabPath = _prefabPath;
            if (null != _getElementIndex)
            {
                // Example: "A, B" with a template index of 5 clamps to 1 and picks "B" after
                // trimming; a negative index picks "A".
                string[] paths = _prefabPath.Split(',');
                prefabPath = paths[Math.Clamp(_getElementIndex(dataIndex), 0, paths.Length - 1)].Trim();
            }

            // Reuses the most recently pooled element from the same template before loading a new
            // one.
            UIContentElement element = _despawned.FindLast(e => e.PrefabPath == prefabPath);
            if (null != element)
            {
                _despawned.Remove(element);
            }
            else
            {
                // Resources.Load returns null for an unknown path; this is logged and ends the
                // spawn.
                GameObject prefab = Resources.Load<GameObject>(prefabPath);
                if (null == prefab)
                {
                    LogManager.LogError("找不到列表元素预制件", prefabPath);
                    return null;
                }
                GameObject go = GameObjectHelper.Instantiate(prefab, transform);
                element = go.TouchComponent<UIContentElement>();
                element.PrefabPath = prefabPath;
            }
            element.DataIndex = dataIndex;
            // Example: "UI/List/Item" at index 3 is named "Item3"; a path without "/" keeps the
            // whole path as the name.
            element.name = prefabPath.Substring(prefabPath.LastIndexOf('/') + 1) + dataIndex;
            GameObjectHelper.SetActiveSilent(element.gameObject, true);
            return element;
        }

        private void DespawnAll()
        {
            // Runs backwards, calling the destroy callback for each element before that element is
            // destroyed or pooled.
            for (int i = Elements.Count - 1; i >= 0; i--)
            {
                UIContentElement element = Elements[i];
                _onDestroyElement?.Invoke(element.gameObject, element.DataIndex);
                if (_isNeedDestroyWhenDespawn)
                {
                    GameObjectHelper.Destroy(element.gameObject);
                }
                else
                {
                    GameObjectHelper.SetActiveSilent(element.gameObject, false);
                    _despawned.Add(element);
                }
            }
            Elements.Clear();
        }
    }
}
