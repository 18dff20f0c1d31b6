/*
 * Base for game UI mediators that adds the injected GameModel to UIMediator.
 */
namespace com.bribevex.Context.Game
{
    public abstract class GameBaseUIMediator : UIMediator
    {
        [Inject]
        public GameModel Model { set; get; }
    }
}
