/*
 * Scene context that maps the scene signal manager and model as cross-context singletons and binds
 * its start signal to SceneStartCommand, run once.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.Game.Scene
{
    /// <summary>
    /// 场景上下文
    /// </summary>
    public class SceneContext : SignalMVCSContext<SceneStartSignal>
    {
        public SceneContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void MapBindings()
        {
            MapBindings<SceneSignalManager, SceneModel, SceneStartCommand>(Singleton<SceneSignalManager>.Instance, Singleton<SceneModel>.Instance);
        }
    }
}
