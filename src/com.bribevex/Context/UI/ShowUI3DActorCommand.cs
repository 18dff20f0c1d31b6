/*
 * Creates a new floor object, places it in front of the UI3D camera at the model's configured
 * distance, and moves the actor onto it with a reset transform. An actor that already has a floor
 * is left alone, so repeated calls do not stack floors.
 */
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 显示 UI 3D 角色：放到 UI3D 摄像机前的展示台上（HideUI3DActorCommand 撤掉展示台）
    /// </summary>
    public class ShowUI3DActorCommand : UIBaseCommand
    {
        [Inject]
        public IUI3DActorController IUI3DActorController { get; set; }

        public override void Execute()
        {
            if (null != IUI3DActorController.UIFloor)
            {
                return;
            }

            Transform floor = new GameObject("UI3DActorFloor").transform;
            // Without a camera, the floor stays at the scene root at the world origin.
            if (null != UIModel.UI3DCamera)
            {
                floor.SetParent(UIModel.UI3DCamera.transform, false);
                floor.localPosition = Vector3.forward * UIModel.UI3DActorCameraDistance;
            }

            var transform = IUI3DActorController.Transform;
            transform.SetParent(floor, false);
            TransformHelper.Reset(transform);
            IUI3DActorController.UIFloor = floor;
        }
    }
}
