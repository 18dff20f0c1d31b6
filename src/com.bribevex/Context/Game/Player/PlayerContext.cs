/*
 * Player context that maps the player signal manager and model as cross-context singletons and
 * binds its start signal to PlayerStartCommand, run once.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.Game.Player
{
    /// <summary>
    /// 玩家上下文
    /// </summary>
    public class PlayerContext : SignalMVCSContext<PlayerStartSignal>
    {
        public PlayerContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void MapBindings()
        {
            MapBindings<PlayerSignalManager, PlayerModel, PlayerStartCommand>(Singleton<PlayerSignalManager>.Instance, Singleton<PlayerModel>.Instance);
        }
    }
}
