/*
 * Instantiates the UI canvas prefab under the model's UICanvasGo and stores in the model the nodes
 * that other UI commands use: canvases by sorting layer, the UI3D camera, the scene background,
 * the broadcast column with its notice view, the mask, the raycast blocker and the server-wait
 * node. Commands such as ShowOrHideSceneBackground and GuangBoColumn read these fields, so this
 * command has to run before them.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// UI Context 启动：把 UICanvas 预设挂到标记为 UIRoot 的物体下，记下各层级的画布模板、UI3D 摄像机和遮罩等公共节点
    /// </summary>
    public class UIStartCommand : UIBaseCommand
    {
        public override void Execute()
        {
            if (null == UIModel.UICanvasGo)
            {
                LogManager.LogError("UIStartCommand: no UICanvasGo");
                return;
            }
            var loader = RInstancePrefabLoader.Load(PathUtils.UICanvasResourcePath, true, UIModel.UICanvasGo.transform);
            if (null == loader)
            {
                return;
            }
            Transform uiCanvas = loader.InstanceAsset.transform;
            // Passing true includes inactive canvases. If two canvases share a sorting layer name,
            // only the last one found is kept.
            foreach (Canvas canvas in uiCanvas.GetComponentsInChildren<Canvas>(true))
            {
                UIModel.Canvases[canvas.sortingLayerName] = canvas;
            }
            // The hierarchy paths are fixed. If a node is renamed, Find returns null and the call
            // after it throws.
            UIModel.UI3DCamera = uiCanvas.Find("UI3DCamera").GetComponent<Camera>();
            UIModel.SceneBackgroundElementView = AutoInjectUI.TouchAutoInjectUI<SceneBackgroundElementView>(uiCanvas.Find("UIBackground/SceneBackground").gameObject);
            UIModel.GuangBoColumn = uiCanvas.Find("UITop/GuangBoColumn").gameObject;
            UIModel.TopNotice = AutoInjectUI.TouchAutoInjectUI<TopNoticeElementView>(UIModel.GuangBoColumn);
            UIModel.UIMask = uiCanvas.Find("UITop/UIMask").gameObject;
            UIModel.UIBlockRaycast = uiCanvas.Find("UITop/UIBlockRaycast").gameObject;
            UIModel.WaitServerResponse = uiCanvas.Find("UITop/WaitServerResponse").gameObject;
        }
    }
}
