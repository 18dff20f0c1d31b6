/*
 * Base for game-context commands that gets the GameModel and IGSService by injection.
 */
namespace com.bribevex.Context.Game
{
    public abstract class GameBaseCommand : CommandBase
    {
        [Inject]
        public GameModel Model { set; get; }

        [Inject]
        public IGSService Service { set; get; }
    }
}
