/*
 * Plays the phone-chip activity through its buttons: signing in adds chips and one draw, the draw
 * spends it, later spins are checked frame by frame, and a draw with none left only shows a hint.
 * The models are read through Singleton, so the values compared are the ones the views changed. A
 * last test checks that a rent timestamp parsed from JSON keeps its full value.
 */
using com.bribevex.Common;
using com.bribevex.Context.Game.Activity;
using com.bribevex.Context.UI;
using Xunit;

namespace Game.Tests
{
    // 话费活动:签到和抽奖都由服务器替身定结果
    public class ActivityTests
    {
        private static ActivityModel Model
        {
            get { return Singleton<ActivityModel>.Instance; }
        }

        private static UIModel UIModel
        {
            get { return Singleton<UIModel>.Instance; }
        }

        [Fact]
        public void SigningInGivesPhoneChipsAndADrawThatTheLotteryUses()
        {
            GameStart.Ensure();
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Phone/Phone");
            // The chip count is read after the activity panel opens, so the sign-in gain is
            // measured from this baseline.
            int chips = Model.PhoneChip;

            GameStart.Click(UIDefine.Name.ChipMain, "Panel/Sign/SignButton");
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess), 600);
            Assert.Equal(1, Model.phoneSignDay);
            Assert.True(Model.PhoneChip > chips);
            // Day0 is the marker for the first sign-in day, matching phoneSignDay going from 0 to
            // 1.
            Assert.True(UIModel.GetActiveUI(UIDefine.Name.ChipMain).Transform.Find("Panel/Sign/Day0/Signed").gameObject.activeSelf);
            GameStart.Click(UIDefine.Name.BallGetSomethingSuccess, "Panel/Ok");
            // The reward popup must be closed with Ok before the draw count is checked and before
            // the next click on ChipMain.
            Assert.Equal(1, Model.HaveChouJiangTimes);

            // 服务器定下格子,转盘转到那里,弹出获得界面
            GameStart.Click(UIDefine.Name.ChipMain, "Panel/Lottery/Draw");
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess), 1200);
            Assert.Equal(1, Model.phoneDrawCount);
            Assert.Equal(0, Model.HaveChouJiangTimes);
            GameStart.Click(UIDefine.Name.BallGetSomethingSuccess, "Panel/Ok");

            // 再转两次,从上次停下的格子起:亮灯一格一格走到定下的格子,不跳格
            LotteryControl lottery = ((ChipMainUIView)UIModel.GetActiveUI(UIDefine.Name.ChipMain)).Lottery;
            // Each target is a slot index from 0 to 5, and each spin starts where the one before
            // it stopped.
            foreach (int target in new[] { 2, 4 })
            {
                int last = -1;
                lottery.StartTurn(3, target);
                GameStart.RunUntil(() =>
                {
                    int lit = System.Array.FindIndex(lottery.Selects, select => select.activeSelf);
                    // The lit slot may stay where it was or move one place on, wrapping at 6:
                    // after slot 5, only 5 or 0 passes. No light at all, or no slot seen yet, is
                    // also accepted.
                    Assert.True(lit < 0 || last < 0 || lit == last || lit == (last + 1) % 6, last + " -> " + lit);
                    // On a frame with no slot lit, the last slot is kept, so the next lit slot is
                    // still compared with the one seen before the gap.
                    last = lit < 0 ? last : lit;
                    return !lottery.Spinning;
                }, 1200);
                // When the spin ends, the last slot seen must be the target, so the light stopped
                // exactly where it was told to.
                Assert.Equal(target, last);
            }

            // 次数用完:只有提示
            GameStart.Click(UIDefine.Name.ChipMain, "Panel/Lottery/Draw");
            // The hint is looked for among all Text objects in the scene, not only those under
            // ChipMain.
            Assert.Contains(UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>(), text => text.text == "没有抽奖次数");
            GameStart.Click(UIDefine.Name.ChipMain, "Panel/Close");
            Assert.False(UIModel.IsUIActive(UIDefine.Name.ChipMain));
        }

        [Fact]
        public void RentTimeFromTheServerKeepsItsMilliseconds()
        {
            // 服务器发来的是当前的毫秒时间戳,超出 int
            GCGarageRent rent = UnityEngine.JsonUtility.FromJson<GCGarageRent>("{\"lastRentMs\":1797030364021}");
            // 1797030364021 is larger than int.MaxValue (2147483647), so the value only comes
            // through unchanged if lastRentMs is a long.
            Assert.Equal(1797030364021L, rent.lastRentMs);
        }
    }
}
