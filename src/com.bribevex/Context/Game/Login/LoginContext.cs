/*
 * Login context that maps the login signal manager and model as cross-context singletons and binds
 * its start signal to LoginStartCommand, run once.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.Game.Login
{
    /// <summary>
    /// 登录上下文
    /// </summary>
    public class LoginContext : SignalMVCSContext<LoginStartSignal>
    {
        public LoginContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void MapBindings()
        {
            MapBindings<LoginSignalManager, LoginModel, LoginStartCommand>(Singleton<LoginSignalManager>.Instance, Singleton<LoginModel>.Instance);
        }
    }
}
