/*
 * Empty singleton that the player context binds cross-context as its signal manager.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Player
{
    public class PlayerSignalManager : Singleton<PlayerSignalManager>
    {
    }
}
