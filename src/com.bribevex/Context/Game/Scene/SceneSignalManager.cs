/*
 * Empty singleton that the scene context binds cross-context as its signal manager.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Scene
{
    public class SceneSignalManager : Singleton<SceneSignalManager>
    {
    }
}
