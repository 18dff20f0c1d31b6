/*
 * Checks the UI layer through its signals and the frame loop. It covers the message box confirm,
 * timed prompts, an unconfigured screen, closing a popup and ticking past a load state that has no
 * view. It also covers two list components built directly on new GameObjects. The tests that call
 * Ensure undo their changes to shared UI state in finally or by closing what they open. The last
 * two tests never call Ensure.
 */
using System;
using System.Collections;
using System.IO;
using com.bribevex;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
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
            // Two frames let the dispatched command open MessageBox3.
            GameStart.RunFrames(2);

            UIView box = UIModel.GetActiveUI(UIDefine.Name.MessageBox3);
            Assert.NotNull(box);
            Assert.Equal("确定要退出游戏吗？", box.Transform.Find("Panel/Content").GetComponent<Text>().text);
            // SimulateClick returns whether the click was taken. One more frame runs before the
            // count and the active list are checked.
            Assert.True(EventSystem.SimulateClick(box.Transform.Find("Panel/Confirm").gameObject));
            EngineLoop.RunFrame();

            // Exactly 1 rules out the action running twice.
            Assert.Equal(1, confirmed);
            Assert.DoesNotContain(UIModel.ActiveUIViews, uiLoadState => uiLoadState.UIName == UIDefine.Name.MessageBox3);
        }

        [Fact]
        public void PromptShowsItsTextForAWhile()
        {
            GameStart.Ensure();
            // The GUID makes the text unique, so no other Text in the scene can match it.
            string content = "提示 " + Guid.NewGuid();

            UISignalManager.ShowPromptSignal.Dispatch(content);
            EngineLoop.RunFrame();
            // Searching every Text finds the prompt wherever it is parented.
            Assert.Contains(UnityEngine.Object.FindObjectsOfType<Text>(), text => text.text == content);

            // After 180 frames the prompt's text must be gone from the scene.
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
            // The missing-config message goes to the console, and finally restores the writer even
            // if the dispatch throws.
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
            // The log line is the only effect: Login stays closed and the active count is
            // unchanged.
            Assert.Equal(activeCount, UIModel.ActiveUIViews.Count);
        }

        [Fact]
        public void ClosingAPopupThroughCloseAndPromptFreesTheScreenBelow()
        {
            GameStart.Ensure();
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Setting");
            // While the settings popup is open, the main screen stops blocking raycasts.
            Assert.False(UIModel.GetActiveUI(UIDefine.Name.BallMain).IsBlocksRaycasts);

            UISignalManager.CloseUIAndPromptSignal.Dispatch(UIDefine.Name.BallSetting);
            EngineLoop.RunFrame();
            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallSetting));
            Assert.True(UIModel.GetActiveUI(UIDefine.Name.BallMain).IsBlocksRaycasts);
            // PopupUINames maps a screen to its open popups, and the closed popup must leave
            // BallMain's entry.
            Assert.DoesNotContain(UIDefine.Name.BallSetting, UIModel.PopupUINames[UIDefine.Name.BallMain]);
        }

        // 活动界面里有一个还没有视图的:后面的界面照样每帧更新
        [Fact]
        public void TickReachesTheViewsAfterALoadStateWithoutView()
        {
            GameStart.Ensure();
            int ticks = 0;
            Action<float> onTick = _ => ticks++;
            UIView main = UIModel.GetActiveUI(UIDefine.Name.BallMain);
            main.OnTickSignal.AddListener(onTick);
            // Index 0 puts the viewless state before BallMain, so Tick must step past it to reach
            // the listener.
            UIModel.ActiveUIViews.Insert(0, new UILoadState { UIName = UIDefine.Name.Invalid });
            try
            {
                UIModel.Tick(0.1f);
            }
            finally
            {
                UIModel.ActiveUIViews.RemoveAt(0);
                main.OnTickSignal.RemoveListener(onTick);
            }
            // One 0.1 s tick must reach the listener exactly once.
            Assert.Equal(1, ticks);
        }

        // 没有滚动内容的列表:等它的元素初始化完,直接结束
        [Fact]
        public void WaitingForAScrollListWithoutContentEnds()
        {
            GameObject go = new GameObject("List");
            var list = new EmptyScrollElementView(go.transform);
            list.OnRegister();
            IEnumerator wait = list.WaitForFinishInitializeElementAsync();
            // The assertion is that the loop ends. An enumerator that never finishes would hang
            // the test.
            while (wait.MoveNext())
            {
            }
            UnityEngine.Object.Destroy(go);
        }

        // 单选列表:SetToggle 选中别的或全部取消,选中下标跟着变
        [Fact]
        public void SingleToggleListTracksTheSelectedIndex()
        {
            GameObject go = new GameObject("Toggles");
            var content = go.AddComponent<UIToggleScrollViewContent>();
            content.Init(true, null, 0, false);
            content.SetToggle(2);
            Assert.Equal(2, content.SingleSelectedIndex);
            // -1 clears the selection, and the index then reads -1.
            content.SetToggle(-1);
            Assert.Equal(-1, content.SingleSelectedIndex);
            UnityEngine.Object.Destroy(go);
        }

        /// <summary>
        /// A bare subclass that passes null as the base constructor's second argument and adds no
        /// behaviour.
        /// </summary>
        private class EmptyScrollElementView : UIScrollElementView
        {
            public EmptyScrollElementView(Transform transform) : base(transform, null)
            {
            }
        }
    }
}
