/*
 * Creates UI 3D actor controllers without instantiating them, either from a model table id or
 * straight from a prefab path. The id overload looks up the model row in DataManager and passes on
 * its resource path. It also destroys actors that are ActorController instances.
 */
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 演员对象管理：创建、销毁演员
    /// </summary>
    public class ActorObjectManager
    {
        /// <summary>
        /// 按模型表ID创建UI 3D演员（还没实例化）
        /// </summary>
        public IUI3DActorController CreateUI3DActor(int modelId, Camera camera, TransformHelper.TransformData transformData)
        {
            TableTemplateModel model = Singleton<DataManager>.Instance.GetTableData<TableTemplateModel>(modelId);
            if (null == model)
            {
                // An unknown id logs an error and returns null, so callers must check the result
                // before instantiating.
                LogManager.LogError("没有模型", modelId);
                return null;
            }
            return CreateUI3DActor(model.ModelResourcePath, camera, transformData);
        }

        /// <summary>
        /// 按预制路径创建UI 3D演员（还没实例化），模型挂在摄像机下
        /// </summary>
        public IUI3DActorController CreateUI3DActor(string prefabResourcePath, Camera camera, TransformHelper.TransformData transformData)
        {
            // A null camera gives a null parent, so the model is created without a parent.
            return new UI3DActorController(prefabResourcePath, null == camera ? null : camera.transform, transformData);
        }

        public void DestroyObjectImmediately(IActorController actorController)
        {
            // Controllers that are not ActorController instances are ignored.
            ActorController controller = actorController as ActorController;
            if (null != controller)
            {
                controller.DestroyImmediately();
            }
        }
    }
}
