/*
 * Drives a scroll list of ball skins for the customization view. The list always has six elements.
 * Each element is bound to an inner view that shows a lock mark when the model's owned set lacks
 * its index, and a selection mark for the selected index. Clicking an owned, unselected ball
 * applies the skin to the 3D model, saves the selection and asks the parent view to refresh.
 */
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Common;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace com.bribevex.Context.Game.Ball
{
    public class BallScrollView : UIScrollElementView
    {
        private BallGeXingHuaUIView _view;

        public BallScrollView(Transform elementViewTransform,EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform,onClickDelegate)
        {
        }
        
        public void Init(BallGeXingHuaUIView view)
        {
            _view = view;

            InitUIWrapContent(null,false);
        }
        
        public override string GetElementPrefabResourcePath()
        {
            return PathUtils.IdiomBallGeXingHuaElementViewResourcePath;
        }

        public override int ElementCount()
        {
            // Ball indices run from 0 to 5. Each index is used both as the sprite suffix and as
            // the id checked in the model's owned set.
            return 6;
        }

        public override void OnInitializeElement(GameObject go, int dataIndex)
        {
            // Skips a missing object or an index outside 0 to 5.
            if (null == go || dataIndex < 0 || dataIndex >= ElementCount())
            {
                return;
            }

            var view = AutoInjectUI.TouchAutoInjectUI<BallGeXingHuaElementView>(go);
            view.Refresh(_view,dataIndex);
        }

        class BallGeXingHuaElementView:AutoInjectUI
        {
            [AutoUIInject(true)]
            public EventTriggerListener Ball;
            [AutoUIInject("Icon")]
            public Image BallIcon;
            [AutoUIInject("Select")]
            public GameObject Select;
            [AutoUIInject("Suo")]
            public GameObject Suo;

            private BallGeXingHuaUIView _view;
            private int _index;

            public void Refresh(BallGeXingHuaUIView view,int index)
            {
                _view = view;
                _index = index;

                var have = view.Model.HaveBall.Contains(index);

                GameObjectHelper.SetActiveSilent(Suo,!have);
                GameObjectHelper.SetActiveSilent(Select, index == view.Model.SelectBall);
                RSpriteLoader.SetSprite(BallIcon, $"Image_QiuQiu_Ball_{index}", false);

                // The delegate is replaced on each Refresh, so a reused element only reacts for
                // its latest index.
                Ball.OnClickDelegate = (go, data) => {

                    // Locked or already-selected balls are ignored, so no sound, skin change or
                    // save happens for them.
                    if (!_view.Model.HaveBall.Contains(index))
                    {
                        return;
                    }
                    if(_view.Model.SelectBall == index)
                    {
                        return;
                    }
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    // The 3D skin is reset and the selection saved before the parent refreshes, so
                    // the redraw sees the new selected index.
                    Singleton<Game3DModelLocator>.Instance.resetBallSkin(index);
                    _view.Model.SaveSelectBall(index);
                    _view.RefreshBall();
                };
            }
        }
    }
}
