/*
 * Strange IoC context for the game. MapBindings registers the shared GameSignalManager and
 * GameModel instances with GameStartCommand, binds IGSService as a cross-context singleton, and
 * routes SendCGMessageSignal to SendCGMessageCommand. Start dispatches GameStartSignal only after
 * base.Start has returned.
 */
using com.bribevex.Common;
using strange.extensions.context.api;
using UnityEngine;

namespace com.bribevex.Context.Game
{
    public class GameContext : SignalMVCSContext<GameStartSignal>
    {
        public GameContext(MonoBehaviour view) : base(view) { }

        public override IContext Start()
        {
            IContext context = base.Start();

            InjectionBinder.GetInstance<GameStartSignal>().Dispatch();
            return context;
        }

        protected override void MapBindings()
        {
            MapBindings<GameSignalManager, GameModel, GameStartCommand>(Singleton<GameSignalManager>.Instance, Singleton<GameModel>.Instance);

            //Injection
            InjectionBinder.Bind<IGSService>().To<GSService>().ToSingleton().CrossContext();

            //Signal&Command
            CommandBinder.Bind(Singleton<GameSignalManager>.Instance.ServiceSignalManager.SendCGMessageSignal).To<SendCGMessageCommand>();
        }
    }
}
