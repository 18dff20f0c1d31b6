/*
 * On Awake, registers this object as the instance and builds the broadcast context with it as
 * view.
 */
namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 广播的启动根
    /// </summary>
    public class GuangBoRoot : ContextRoot<GuangBoRoot, GuangBoContext>
    {
        private void Awake()
        {
            s_Instance = this;
            Context = new GuangBoContext(this);
        }
    }
}
