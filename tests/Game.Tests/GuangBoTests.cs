using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.Game.GuangBo;
using com.bribevex.Context.UI;
using Xunit;

namespace Game.Tests
{
    // 首页滚动条
    public class GuangBoTests
    {
        [Fact]
        public void WithNoScreenActiveTheTickerShowsTheFirstClientMessageAfterItsDelayThenHidesIt()
        {
            GameStart.Ensure();
            UIModel ui = Singleton<UIModel>.Instance;
            GuangBoModel model = Singleton<GuangBoModel>.Instance;
            // 默认广播只在没有界面打开时播
            List<UILoadState> screens = new List<UILoadState>(ui.ActiveUIViews);
            ui.ActiveUIViews.Clear();
            model.DefaultGuangBoInfoIndex = 0;
            try
            {
                model.PlayGuangBo();
                GameStart.RunFrames(290);
                Assert.False(ui.GuangBoColumn.activeSelf);
                GameStart.RunFrames(20);
                Assert.True(ui.GuangBoColumn.activeSelf);
                Assert.Equal("欢迎来玩球球合成，合出更大的数字球吧！", ui.TopNotice.txt_content.text);

                GameStart.RunFrames(240);
                Assert.True(ui.GuangBoColumn.activeSelf);
                GameStart.RunFrames(120);
                Assert.False(ui.GuangBoColumn.activeSelf);
            }
            finally
            {
                model.StopGuangBo();
                ui.ActiveUIViews.AddRange(screens);
            }
        }
    }
}
