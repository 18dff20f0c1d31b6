/*
 * Scene model that follows the shared model lifecycle. Init and OnLoadData only log, and Clear,
 * the login hooks, the hall-scene hook and Tick are empty, so it holds no state.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Scene
{
    /// <summary>
    /// 场景模型
    /// </summary>
    public class SceneModel : Singleton<SceneModel>, IModelSingleton
    {
        public void Init()
        {
            LogManager.Log("SceneModel Init");
        }

        public void Clear()
        {
        }

        public void OnLoadData()
        {
            LogManager.Log("SceneModel OnLoadData");
        }

        public void OnHumanLoginBefore()
        {
        }

        public void OnHumanLogin()
        {
        }

        public void OnHumanLoginAfter()
        {
        }

        public void AfterEnterHallScene()
        {
        }

        public void Tick(float deltaTimeInSecond)
        {
        }
    }
}
