/*
 * On Awake, registers this object as the instance and builds the scene context with it as view.
 */
namespace com.bribevex.Context.Game.Scene
{
    /// <summary>
    /// 场景的启动根
    /// </summary>
    public class SceneRoot : ContextRoot<SceneRoot, SceneContext>
    {
        private void Awake()
        {
            s_Instance = this;
            Context = new SceneContext(this);
        }
    }
}
