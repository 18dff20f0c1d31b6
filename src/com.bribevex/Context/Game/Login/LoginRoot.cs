/*
 * On Awake, registers this object as the instance and builds the login context with it as view.
 */
namespace com.bribevex.Context.Game.Login
{
    /// <summary>
    /// 登录的启动根
    /// </summary>
    public class LoginRoot : ContextRoot<LoginRoot, LoginContext>
    {
        private void Awake()
        {
            s_Instance = this;
            Context = new LoginContext(this);
        }
    }
}
