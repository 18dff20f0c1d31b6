/*
 * An ActorController subclass that adds nothing; its constructor passes the prefab path, parent
 * and transform data straight to the base class.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 场景里的坦克演员（本游戏只用它做类型判断）
    /// </summary>
    public class SceneTankActorController : ActorController
    {
        public SceneTankActorController(string prefabResourcePath, Transform parent, TransformHelper.TransformData transformData)
            : base(prefabResourcePath, parent, transformData)
        {
        }
    }
}
