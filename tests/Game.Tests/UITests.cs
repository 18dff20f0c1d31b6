using System;
using System.IO;
using com.bribevex;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class UITests
    {
        private static UIModel UIModel
        {
            get { return Singleton<UIModel>.Instance; }
        }

        private static UISignalManager UISignalManager
        {
            get { return Singleton<UISignalManager>.Instance; }
        }

        [Fact]
        public void MessageBoxConfirmRunsTheActionOnceAndClosesTheBox()
        {
            GameStart.Ensure();
            int confirmed = 0;
            UISignalManager.OpenMessageBoxSignal.Dispatch(new OpenMessageBoxCommand.CommandParam(MessageBoxDictType.ExitTishi,
                () => confirmed++, null, "提示", "确定要退出游戏吗？", "", "确定", "取消"));
            GameStart.RunFrames(2);

            UIView box = UIModel.GetActiveUI(UIDefine.Name.MessageBox3);
            Assert.NotNull(box);
            Assert.Equal("确定要退出游戏吗？", box.Transform.Find("Panel/Content").GetComponent<Text>().text);
            Assert.True(EventSystem.SimulateClick(box.Transform.Find("Panel/Confirm").gameObject));
            EngineLoop.RunFrame();

            Assert.Equal(1, confirmed);
            Assert.DoesNotContain(UIModel.ActiveUIViews, uiLoadState => uiLoadState.UIName == UIDefine.Name.MessageBox3);
        }

        [Fact]
        public void PromptShowsItsTextForAWhile()
        {
            GameStart.Ensure();
            string content = "提示 " + Guid.NewGuid();

            UISignalManager.ShowPromptSignal.Dispatch(content);
            EngineLoop.RunFrame();
            Assert.Contains(UnityEngine.Object.FindObjectsOfType<Text>(), text => text.text == content);

            GameStart.RunFrames(180);
            Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Text>(), text => text.text == content);
        }

        [Fact]
        public void OpeningAScreenWithoutConfigLogsAndOpensNothing()
        {
            GameStart.Ensure();
            int activeCount = UIModel.ActiveUIViews.Count;
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try
            {
                UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.Login });
                EngineLoop.RunFrame();
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("没有配置", log.ToString());
            Assert.False(UIModel.IsUIActive(UIDefine.Name.Login));
            Assert.Equal(activeCount, UIModel.ActiveUIViews.Count);
        }
    }
}
