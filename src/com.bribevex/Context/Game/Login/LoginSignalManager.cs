/*
 * Singleton with two readonly signal groups, one for the command side and one for the view side,
 * so every caller reaches the same login signals through one instance. The enter signal carries a
 * bool.
 */
using com.bribevex.Common;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.Login
{
    public class LoginSignalManager : Singleton<LoginSignalManager>
    {
        public readonly CommandManager CommandSignalManager = new CommandManager();

        public class CommandManager
        {
            // 渠道SDK登录成功，进入游戏
            public readonly Signal<bool> LoginEnterSignal = new Signal<bool>();
            // 渠道SDK注销，重新登录
            public readonly Signal ReloginSignal = new Signal();
        }

        public readonly ViewManager ViewSignalManager = new ViewManager();

        public class ViewManager
        {
            // 渠道SDK初始化完成（应用宝登录）
            public readonly Signal LoginYYBSignal = new Signal();
        }
    }
}
