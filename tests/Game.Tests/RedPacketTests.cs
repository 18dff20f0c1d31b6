/*
 * Runs the red packet and withdrawal flows against the RedPacketServer through simulated clicks.
 * The first test opens a packet after its video and checks the new balance in both money labels.
 * The second asks to withdraw more than the balance and sees the limit tip. It then opens the
 * empty record screen and backs out.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.RedPacket;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // 红包与提现,经服务器替身
    public class RedPacketTests
    {
        private static UIModel UIModel
        {
            get { return Singleton<UIModel>.Instance; }
        }

        [Fact]
        public void OpeningARedPacketAfterItsVideoAddsTheServersAmountToTheBalance()
        {
            GameStart.Ensure();
            RedPacketManager manager = RedPacketManager.Instance;
            // 启动时问过服务器有没有红包
            GameStart.RunUntil(() => manager.isHaveRedCash, 600);
            float before = manager.playerMoney;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/RedPacketButtonElementView/GetAD/Icon");
            // The envelope hangs under the manager's own transform, not under a UI screen.
            Transform envelope = manager.transform.Find("RedEnvelope");
            Assert.True(envelope.Find("WaitOpen").gameObject.activeSelf);

            GameStart.Click(envelope, "WaitOpen/Open");
            // Opening waits on the server's reply, so frames run until HaveOpen shows.
            GameStart.RunUntil(() => envelope.Find("HaveOpen").gameObject.activeSelf, 600);
            Assert.True(manager.playerMoney > before);
            // Both labels append a fixed suffix to playerMoney's default float text, so a format
            // change in either breaks these equalities.
            Assert.Equal(manager.playerMoney + "元", manager.cashNum.text);
            Assert.Equal("余额：" + manager.playerMoney + "元", envelope.Find("HaveOpen/AllRedNum").GetComponent<Text>().text);

            GameStart.Click(envelope, "HaveOpen/Close");
            Assert.False(envelope.Find("HaveOpen").gameObject.activeSelf);
        }

        [Fact]
        public void WithdrawingMoreThanTheBalanceShowsTheLimitAndRecordsOpenWhenThereAreNone()
        {
            GameStart.Ensure();
            Transform envelope = RedPacketManager.Instance.transform.Find("RedEnvelope");
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Cash/Bg");
            // Money0 picks the first amount. The request below is refused for exceeding the
            // balance.
            GameStart.Click(UIDefine.Name.RedPacketTiXian, "Panel/TiXianPanel/Moneys/Money0");

            GameStart.Click(UIDefine.Name.RedPacketTiXian, "Panel/TiXianPanel/TiXianBtn");
            Assert.True(envelope.Find("CashTips").gameObject.activeSelf);
            Assert.Equal("红包金额达到100.00元方可提现", envelope.Find("CashTips/Panel/Limit").GetComponent<Text>().text);
            // A hidden FillInfo shows the refused request never reached the details form.
            Assert.False(envelope.Find("FillInfo").gameObject.activeSelf);
            GameStart.Click(envelope, "CashTips/Panel/Close");

            // 没有提现记录:服务器回答后打开记录界面
            GameStart.Click(UIDefine.Name.RedPacketTiXian, "Panel/CurMoney/TiXian");
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.RedPacketTiXianJiLu), 600);
            Assert.True(UIModel.IsUIActive(UIDefine.Name.RedPacketTiXianJiLu));
            GameStart.Click(UIDefine.Name.RedPacketTiXianJiLu, "Panel/Close");
            GameStart.Click(UIDefine.Name.RedPacketTiXian, "Panel/Back");
            Assert.False(UIModel.IsUIActive(UIDefine.Name.RedPacketTiXian));
        }
    }
}
