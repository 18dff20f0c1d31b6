/*
 * Holds the channel account data and the flag that lets controlled broadcasts play. The flag
 * starts false, only GotoLogin raises it, and Clear resets it along with the account fields.
 * GotoLogin also dispatches the open-UI signal for the ball main screen, so entering the game does
 * both things in one call. Of the lifecycle hooks, only Init and OnLoadData do anything, and they
 * only log.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;

namespace com.bribevex.Context.Game.Login
{
    /// <summary>
    /// 登录模型：渠道账号，以及进入游戏
    /// </summary>
    public class LoginModel : Singleton<LoginModel>, IModelSingleton
    {
        public string AccountId;
        public string Password;
        public SDKData SDKData;

        // 登录进入游戏后，可控的广播才播放
        public bool IsGuangBoShow { get; private set; }

        public void Init()
        {
            LogManager.Log("LoginModel Init");
        }

        public void Clear()
        {
            AccountId = null;
            Password = null;
            SDKData = null;
            IsGuangBoShow = false;
        }

        public void OnLoadData()
        {
            LogManager.Log("LoginModel OnLoadData");
        }

        public void OnHumanLoginBefore()
        {
        }

        public void OnHumanLogin()
        {
        }

        public void OnHumanLoginAfter()
        {
        }

        public void AfterEnterHallScene()
        {
        }

        public void Tick(float deltaTimeInSecond)
        {
        }

        /// <summary>
        /// 服务器初始化数据到达后进入游戏：打开主界面
        /// </summary>
        public void GotoLogin()
        {
            LogManager.Log("GotoLogin");
            IsGuangBoShow = true;
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.BallMain });
        }
    }
}
