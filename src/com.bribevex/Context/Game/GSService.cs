/*
 * Empty IGSService implementation that GameContext binds as a cross-context singleton.
 */
namespace com.bribevex.Context.Game
{
    public class GSService : IGSService
    {
    }
}
