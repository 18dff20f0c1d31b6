/*
 * Looping list of six table icons shown inside BallGeXingHuaUIView. Init stores the owning view
 * and sets up the wrap content. OnInitializeElement then fills each element for its data index
 * through a nested element view. That element view reads the owned icons and the current selection
 * from the view's Model. It shows a lock when the icon is not owned and a marker when it is
 * selected. A tap on an owned, unselected icon saves it as the selection and asks the view to
 * redraw.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// 皮肤无限循环列表控件API
    /// </summary>
    public class TableIconScrollView : UIScrollElementView
    {
        /// <summary>
        /// 列表上下文
        /// </summary>
        private BallGeXingHuaUIView _view = null;
        public TableIconScrollView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate) { }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="view">列表上下文</param>
        public void Init(BallGeXingHuaUIView view)
        {
            // The view must be stored before content initialisation, because element refreshes
            // read its Model.
            _view = view;
            InitUIWrapContent(null, false);
        }

        /// <summary>
        /// 返回预制体资源路径
        /// </summary>
        public override string GetElementPrefabResourcePath()
        {
            // Every element is created from this prefab path.
            return PathUtils.IdiomBallGeXingHuaElementViewResourcePath;
        }

        /// <summary>
        /// 获取元素数量
        /// </summary>
        /// <returns></returns>
        public override int ElementCount()
        {
            // The count is fixed at six, whatever the model holds; valid data indexes are 0 to 5.
            return 6;
        }

        /// <summary>
        /// 初始化元素
        /// </summary>
        /// <param name="go"></param>
        /// <param name="dataIndex"></param>
        public override void OnInitializeElement(GameObject go, int dataIndex)
        {
            // Missing objects and indexes outside 0 to ElementCount minus one are skipped, leaving
            // that element unchanged.
            if (null == go || dataIndex < 0 || dataIndex >= ElementCount())
            {
                return;
            }
            // The element view attached to go is refreshed with the owning view and the data
            // index.
            go.TouchAutoInjectUI<BallGeXingHuaElementView>().Refresh(_view, dataIndex);
        }

        /// <summary>
        /// 插图
        /// </summary>
        private class BallGeXingHuaElementView : AutoInjectUI
        {
            /// <summary>
            /// Table receives the tap, and TableIcon is the image.
            /// </summary>
            [AutoUIInject(true)] public EventTriggerListener Table = null;

            [AutoUIInject(true)] public Image TableIcon = null;

            /// <summary>
            /// Select marks the chosen icon, and Suo is shown when the icon is locked.
            /// </summary>
            [AutoUIInject("Select")] public GameObject Select = null;

            [AutoUIInject("Suo")] public GameObject Suo = null;

            /// <summary>
            /// 上下文
            /// </summary>
            private BallGeXingHuaUIView _view = null;

            private int _index = 0;

            /// <summary>
            /// Reused elements get new data each time, so every visual state is set again rather
            /// than only added.
            /// </summary>
            public void Refresh(BallGeXingHuaUIView view, int index)
            {
                _view = view;
                _index = index;

                // An icon counts as owned when its index is in HaveTableIcon.
                bool have = view.Model.HaveTableIcon.Contains(index);
                GameObjectHelper.SetActiveSilent(Suo, !have);
                GameObjectHelper.SetActiveSilent(Select, index == view.Model.SelectTableIcon);

                // Assigning the delegate replaces the previous handler, so a recycled element
                // never keeps an old index's click.
                Table.OnClickDelegate = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData data)
                {
                    //音效
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);

                    // Taps are ignored for locked icons and for the one already selected. For
                    // example, with owned icons {0, 2} and selection 0, tapping 2 saves it, while
                    // tapping 0 or 1 does nothing.
                    if (!_view.Model.HaveTableIcon.Contains(index) || _view.Model.SelectTableIcon == index) return;

                    _view.Model.SaveSelectTableIcon(index);

                    // The view redraws after the save, so the new selection is what it displays.
                    _view.RefreshTableIcon();
                };
            }
        }
    }
}
