/*
 * Base for scene-context commands that gets the SceneModel and SceneSignalManager by injection.
 */
using UnityEngine;

namespace com.bribevex.Context.Game.Scene
{
    public abstract class SceneBaseCommand : CommandBase
    {
        [Inject]
        public SceneModel Model { set; get; }


        [Inject]
        public SceneSignalManager SignalManager { set; get; }
    }
}
