/*
 * Shows one broadcast by passing the injected text to the top notice view, then activating the
 * broadcast column object.
 */
using com.bribevex.SDK;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 滚动条：显示一条广播，由 GuangBoModel 的计时隐藏
    /// </summary>
    public class GuangBoColumnCommand : CommandBase
    {
        [Inject]
        public string Content { get; set; }

        public override void Execute()
        {
            UIModel.TopNotice.InitUiInfo(Content);
            GameObjectHelper.SetActiveSilent(UIModel.GuangBoColumn, true);
        }
    }
}
