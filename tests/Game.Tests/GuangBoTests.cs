/*
 * Plays the home-screen ticker through the game loop after clearing every active screen. It checks
 * when the first default message shows and hides. It also checks that a list holding only
 * controllable broadcasts is skipped without stalling. The active screens, the broadcast list and
 * the login flag are saved first and restored in finally.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using com.bribevex.Common;
using com.bribevex.Context.Game.GuangBo;
using com.bribevex.Context.Game.Login;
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
            List<GuangBoInfo> infos = new List<GuangBoInfo>(model.DefaultChannelGuangBoInfos);
            PropertyInfo show = typeof(LoginModel).GetProperty("IsGuangBoShow");
            try
            {
                model.PlayGuangBo();
                // 290 frames is just short of the delay and 310 frames is just past it, which
                // brackets the moment the column appears.
                GameStart.RunFrames(290);
                Assert.False(ui.GuangBoColumn.activeSelf);
                GameStart.RunFrames(20);
                Assert.True(ui.GuangBoColumn.activeSelf);
                Assert.Equal("欢迎来玩球球合成，合出更大的数字球吧！", ui.TopNotice.txt_content.text);

                // The message is still up after 240 more frames and hidden within the next 120.
                GameStart.RunFrames(240);
                Assert.True(ui.GuangBoColumn.activeSelf);
                GameStart.RunFrames(120);
                Assert.False(ui.GuangBoColumn.activeSelf);

                // 还不许播可控的广播,而默认广播全是可控的:这次不播,也不卡住
                model.StopGuangBo();
                model.DefaultChannelGuangBoInfos.Clear();
                model.DefaultChannelGuangBoInfos.Add(new GuangBoInfo(true, 2003, true));
                // Setting the property to false through reflection withholds controllable
                // broadcasts.
                show.SetValue(Singleton<LoginModel>.Instance, false);
                model.PlayGuangBo();
                // Running the frames on a task with a 60 s wait turns a hang into a failed
                // assertion.
                Assert.True(Task.Run(() => GameStart.RunFrames(310)).Wait(60000));
                Assert.False(ui.GuangBoColumn.activeSelf);
            }
            finally
            {
                model.StopGuangBo();
                ui.ActiveUIViews.AddRange(screens);
                show.SetValue(Singleton<LoginModel>.Instance, true);
                model.DefaultChannelGuangBoInfos.Clear();
                model.DefaultChannelGuangBoInfos.AddRange(infos);
            }
        }
    }
}
