/*
 * Does nothing while the model has no background view; UIStartCommand is what sets that view.
 */
using com.bribevex.Common;
using com.bribevex.SDK;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 显示（并换图）或隐藏界面后面的场景背景
    /// </summary>
    public class ShowOrHideSceneBackgroundCommand : UIBaseCommand
    {
        [Inject]
        public bool IsShow { get; set; }

        [Inject]
        public SpriteId SpriteId { get; set; }

        public override void Execute()
        {
            var sceneBackground = UIModel.SceneBackgroundElementView;
            if (null == sceneBackground)
            {
                return;
            }
            GameObjectHelper.SetActiveSilent(sceneBackground.gameObject, IsShow);
            // The sprite is applied only when showing; hiding ignores the injected SpriteId.
            if (IsShow)
            {
                sceneBackground.SetBackground(SpriteId);
            }
        }
    }
}
