/*
 * On Awake, registers this object as the instance and builds the player context with it as view.
 */
namespace com.bribevex.Context.Game.Player
{
    /// <summary>
    /// 玩家的启动根
    /// </summary>
    public class PlayerRoot : ContextRoot<PlayerRoot, PlayerContext>
    {
        private void Awake()
        {
            s_Instance = this;
            Context = new PlayerContext(this);
        }
    }
}
