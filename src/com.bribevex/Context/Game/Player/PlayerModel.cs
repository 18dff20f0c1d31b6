/*
 * Player model that follows the shared model lifecycle. Init and OnLoadData only log, and Clear,
 * the login hooks, the hall-scene hook and Tick are empty, so it holds no state.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Player
{
    /// <summary>
    /// 玩家模型
    /// </summary>
    public class PlayerModel : Singleton<PlayerModel>, IModelSingleton
    {
        public void Init()
        {
            LogManager.Log("PlayerModel Init");
        }

        public void Clear()
        {
        }

        public void OnLoadData()
        {
            LogManager.Log("PlayerModel OnLoadData");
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
