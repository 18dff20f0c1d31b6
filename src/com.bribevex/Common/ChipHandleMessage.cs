/*
 * Sends the three phone-activity requests (init, sign, draw) for a given level and applies the
 * server's matching replies to the shared ActivityModel singleton. Each Send method only builds a
 * signed CG message and calls SendMessage on it. The HandleMessage overload that runs is chosen by
 * the reply type; it writes reply fields into ActivityModel and then notifies views through signal
 * managers. The init reply also sets the server clock, reloads activity data and continues into
 * login, so login follows handling of that reply.
 */
using com.bribevex.Context.Game.Activity;
using com.bribevex.Context.Game.Activity.ActivityInfo;
using com.bribevex.Context.Game.Login;
using com.bribevex.Context.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// chip相关的网络消息处理
    /// </summary>
    public class ChipHandleMessage
    {
        /// <summary>
        /// 发送初始化Phone活动面板的消息
        /// </summary>
        /// <param name="level"></param>
        public static void SendPhoneInitMsg(int level)
        {
            var code = new CGPhoneInit(level);
            code.SendMessage();
        }

        /// <summary>
        /// 处理初始化Phone活动面板的消息
        /// </summary>
        /// <param name="gcPhoneInit"></param>
        public static void HandleMessage(GCPhoneInit gcPhoneInit)
        {
            Singleton<ActivityModel>.Instance.phoneSignMs = gcPhoneInit.signMs;
            Singleton<ActivityModel>.Instance.phoneDrawCount = gcPhoneInit.drawCount;
            Singleton<ActivityModel>.Instance.phoneSignDay = gcPhoneInit.signDay;
            Singleton<ActivityModel>.Instance.RedChip = gcPhoneInit.redPackChip;
            Singleton<ActivityModel>.Instance.PhoneChip = gcPhoneInit.phoneChip;
            // ServerTime is written before LoadData and GotoLogin below, so anything those calls
            // read from SystemTimeManager already reflects this reply.
            ManagerMediator.SystemTimeManager.ServerTime = gcPhoneInit.serverTime;
            
            // LoadData runs only after all reply fields above are assigned; GotoLogin comes last,
            // so the client moves on to login once the init reply has been applied.
            Singleton<ActivityModel>.Instance.LoadData();
            Singleton<LoginModel>.Instance.GotoLogin();
        }

        /// <summary>
        /// 发送使用Sign的消息
        /// </summary>
        /// <param name="level"></param>
        public static void SendPhoneSignMsg(int level)
        {
            var code = new CGPhoneSign(level);
            code.SendMessage();
        }

        /// <summary>
        /// 处理使用Sign的消息
        /// </summary>
        /// <param name="gcPhoneSign"></param>
        public static void HandleMessage(GCPhoneSign gcPhoneSign)
        {
            // The reward is credited as PHONE_CHIP before the sign fields are updated, and the
            // same rewardNum is then shown in the popup.
            Singleton<ActivityModel>.Instance.AddItem(ItemType.PHONE_CHIP, gcPhoneSign.rewardNum);
            Singleton<ActivityModel>.Instance.phoneSignMs = gcPhoneSign.signMs;
            Singleton<ActivityModel>.Instance.phoneSignDay = gcPhoneSign.signDay;

            // ShowParams carries the amount boxed as a float, so the popup must unbox it as float,
            // not int.
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
            {
                UIName = UIDefine.Name.BallGetSomethingSuccess,
                ShowParams = new object[] {ItemType.PHONE_CHIP, (float)gcPhoneSign.rewardNum}
            });
            // The refresh signal gets signDay - 1: a reply with signDay 3 dispatches 2, and
            // signDay 0 would dispatch -1.
            Singleton<ActivitySignalManager>.Instance.ViewSignalManager.RefreshChipDailySignSignal.Dispatch(gcPhoneSign.signDay - 1);
            Singleton<Context.Game.Ball.BallSignalManager>.Instance.ViewSignalManager.BallRefreshPhoneSignal.Dispatch();
        }

        /// <summary>
        /// 发送Draw的消息
        /// </summary>
        /// <param name="level"></param>
        public static void SendPhoneDrawMsg(int level)
        {
            var code = new CGPhoneDraw(level);
            code.SendMessage();
        }

        /// <summary>
        /// 处理Draw的消息
        /// </summary>
        /// <param name="gcPhoneDraw"></param>
        public static void HandleMessage(GCPhoneDraw gcPhoneDraw)
        {
            // The draw count is incremented locally because GCPhoneDraw carries no count; the
            // counters are recomputed and saved before StartChipTurnSignal receives the whole
            // reply.
            Singleton<ActivityModel>.Instance.phoneDrawCount++;
            Singleton<ActivityModel>.Instance.SetChouJiangNums();
            Singleton<ActivityModel>.Instance.SaveData();
            Singleton<ActivitySignalManager>.Instance.ViewSignalManager.StartChipTurnSignal.Dispatch(gcPhoneDraw);
        }
    }
}
