/*
 * Holds the shared UI state as a singleton: canvases by sorting-layer name, UI cameras, the list
 * of open views, and a cache of closed views waiting to be disposed. CreateUIView is a coroutine
 * that either reuses a cached view or copies the layer's canvas, loads the prefab under it,
 * attaches the registered view component, and passes the resulting UILoadState to a callback. Tick
 * forwards frame time to the scene-loading view and each active view, then runs TickCached, which
 * every ten seconds marks expired cached views and disposes all marked entries. Per-view 3D actor
 * cameras are created on demand and stacked vertically by UI id. Clear disposes the cached and
 * scene-loading states and empties the view bookkeeping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Common;
using Wintellect.PowerCollections;
using com.bribevex.Context;

namespace com.bribevex.Context.UI
{
    public class UIModel : Singleton<UIModel>
    {
        /// <summary>
        /// Vertical spacing between cloned 3D actor cameras: a view with id 3 gets a camera 60
        /// units above UI3DCamera, so each view's actors sit apart from the others.
        /// </summary>
        public const float UI3DActorCameraDistance = 20;
        public const float ShowWaitTime = 0.1f;
        /// <summary>
        /// Server time in milliseconds at which a UI open started; -1 means no open is in progress,
        /// and IsShowWait then returns false.
        /// </summary>
        public long OpenUIStartTime = -1;
        public SceneTankActorController SceneTankActorController;
        public Transform RootTransform;
        /// <summary>
        /// True once ShowWaitTime (0.1 s, converted with MilliSecondsPerSecond) has elapsed on the
        /// server clock since OpenUIStartTime.
        /// </summary>
        public bool IsShowWait
        {
            get
            {
                if (OpenUIStartTime == -1)
                {
                    return false;
                }
                var isShow = ManagerMediator.SystemTimeManager.ServerTime - OpenUIStartTime >= ShowWaitTime * SystemTimeManager.MilliSecondsPerSecond;

                LogManager.LogError((ManagerMediator.SystemTimeManager.ServerTime - OpenUIStartTime));
                return isShow;
            }
        }
        public UILoadState SceneLoadingUILoadState { get; set; }
        public GameObject UICanvasGo { get; set; }
        public Camera UI2DCamera { get; set; }
        public Camera UI2DHighlightCamera { get; set; }
        public Camera UI3DCamera { get; set; }
        public Canvas SceneCanvas { get; set; }
        public Canvas BattleCanvas { get; set; }
        public SceneBackgroundElementView SceneBackgroundElementView { get; set; }
        /// <summary>
        /// These three objects can only be assigned from outside; they are read and toggled through
        /// the bool properties below.
        /// </summary>
        public GameObject UIMask { private get; set; }
        public GameObject  UIBlockRaycast{ private get; set; }
        public GameObject WaitServerResponse { private get; set; }
        public GameObject GuangBoColumn { get; set; }
        public TopNoticeElementView TopNotice { get; set; }
        public Transform UIPrefabRoot { get; set; }
        /// <summary>
        /// Ordered list of open views; GetTopActiveUI treats the last element as the topmost view.
        /// </summary>
        public readonly List<UILoadState> ActiveUIViews = new List<UILoadState>();
        public readonly List<UIDefine.Name> FullScreenUINames = new List<UIDefine.Name>();
        /// <summary>
        /// 关闭其他弹出以主界面为主，关闭后自动切换到主界面
        /// </summary>
        public readonly Dictionary<UIDefine.Name, List<UIDefine.Name>> PopupUINames = new Dictionary<UIDefine.Name, List<UIDefine.Name>>();
        public readonly Dictionary<UIDefine.Name, Camera> UI3DActorCameras = new Dictionary<UIDefine.Name, Camera>();
        /// <summary>
        /// Per-view parameters handed out by GetStateKeepParam; Clear does not empty this
        /// dictionary.
        /// </summary>
        private readonly Dictionary<UIDefine.Name, UIView.ShowParam> _stateKeepParams = new Dictionary<UIDefine.Name, UIView.ShowParam>();
        /// <summary>
        /// Closed views kept for reuse, keyed by UI name; CreateUIView takes an entry out on reuse
        /// and TickCached disposes expired ones.
        /// </summary>
        public readonly Dictionary<UIDefine.Name, CachedUIView> CachedUIViewDict = new Dictionary<UIDefine.Name, CachedUIView>();
        /// <summary>
        /// Names marked for disposal; the next TickCached disposes any that are still in
        /// CachedUIViewDict.
        /// </summary>
        public Set<UIDefine.Name> NextCheckDestroyedCachedUIViews = new Set<UIDefine.Name>();
        /// <summary>
        /// Keyed by the SortingLayerType name as a string, which is how GetCanvas looks them up.
        /// </summary>
        public readonly Dictionary<string, Canvas> Canvases = new Dictionary<string, Canvas>();
        /// <summary>
        /// Reads activeInHierarchy, so an inactive parent also makes this false; the getter returns
        /// false and the setter does nothing while UIMask is unassigned.
        /// </summary>
        public bool IsUIMaskShow
        {
            get
            {
                return null != UIMask && UIMask.activeInHierarchy;
            }
            set
            {
                if (null == UIMask)
                {
                    return;
                }
                UIMask.SetActiveSilent(value);
            }
        }
        public bool UIBlockRaycastShow
        {
            get
            {
                return null != UIBlockRaycast && UIBlockRaycast.activeInHierarchy;
            }
            set
            {
                if (null == UIBlockRaycast)
                {
                    return;
                }
                UIBlockRaycast.SetActiveSilent(value);
            }
        }
        public bool IsShowWaitServerResponse
        {
            get
            {
                return null != WaitServerResponse && WaitServerResponse.activeInHierarchy;
            }
            set
            {
                if (null == WaitServerResponse)
                {
                    return;
                }
                WaitServerResponse.SetActiveSilent(value);
            }
        }
        /// <summary>
        /// Disposes every cached state and the scene-loading state, then empties the lists. Active
        /// views are removed from the list here without being disposed, and the 3D cameras,
        /// keep-params, disposal marks and canvases are left as they are.
        /// </summary>
        public void Clear()
        {
            foreach (var cachedUIView in CachedUIViewDict.Values)
            {
                if (cachedUIView.UILoadState != null)
                {
                    cachedUIView.UILoadState.DoDispose();
                }
            }
            if (SceneLoadingUILoadState != null)
            {
                SceneLoadingUILoadState.DoDispose();
            }
            SceneLoadingUILoadState = null;
            CachedUIViewDict.Clear();
            ActiveUIViews.Clear();
            PopupUINames.Clear();
            FullScreenUINames.Clear();
        }
        /// <summary>
        /// Returns null without logging for a value that is not defined in the enum, and logs an
        /// error and returns null for a defined layer with no registered canvas.
        /// </summary>
        public Canvas GetCanvas(SortingLayerType sortingLayerType)
        {
            if (TypeUtils.IsEnumDefined<SortingLayerType>(sortingLayerType))
            {
                var layerName = sortingLayerType.ToString();
                if (Canvases.ContainsKey(layerName))
                {
                    return Canvases[layerName];
                }
                else
                {
                    LogManager.LogError("Can't find canvas of ", layerName);
                }
            }
            return null;
        }
        public bool IsUIActive(UIDefine.Name id)
        {
            return null != GetActiveUI(id);
        }
        public UILoadState GetActiveUILoadState(UIDefine.Name id)
        {
            return ActiveUIViews.Find((tempUILoadState) => tempUILoadState.UIName == id);
        }
        public UIView GetActiveUI(UIDefine.Name id)
        {
            var uiLoadState = GetActiveUILoadState(id);
            if (uiLoadState == null)
            {
                return null;
            }
            return uiLoadState.UIView;
        }
        /// <summary>
        /// The loop always stops at its first pass, so this takes the last element of
        /// ActiveUIViews, or null when the list is empty.
        /// </summary>
        public UIView GetTopActiveUI()
        {
            UILoadState uiLoadState = null;
            for (int i = ActiveUIViews.Count - 1; i >= 0; i--)
            {
                uiLoadState = ActiveUIViews[i];
                break;
            }
            if (uiLoadState == null)
            {
                return null;
            }
            return uiLoadState.UIView;
        }
        public UIDefine.OpenType GetUIType(UIDefine.Name id)
        {
            // A UI with no config entry is treated as full screen.
            var uiData = ManagerMediator.ConfigManager.UIConfig.Find(id);
            if (uiData == null)
            {
                return UIDefine.OpenType.FullScreen;
            }
            return uiData.Type;
        }
        /// <summary>
        /// The scene-loading view is ticked before the active views; entries with no view yet are
        /// skipped.
        /// </summary>
        public void Tick(float deltaTimeInSecond)
        {
            if (SceneLoadingUILoadState != null && null != SceneLoadingUILoadState.UIView)
            {
                SceneLoadingUILoadState.UIView.OnTickSignal.Dispatch(deltaTimeInSecond);
            }
            foreach (var uiLoadState in ActiveUIViews)
            {
                if (uiLoadState == null || null == uiLoadState.UIView)
                {
                    continue;
                }
                uiLoadState.UIView.OnTickSignal.Dispatch(deltaTimeInSecond);
            }
            TickCached();
        }
        /// <summary>
        /// Coroutine that hands the caller a UILoadState through the action callback. Each failure
        /// is logged and ends the coroutine without calling the callback, so callers must not count
        /// on being called back.
        /// </summary>
        public IEnumerator CreateUIView(UIDefine.Name uiName, Action<UILoadState> action)
        {
            LogManager.Singleton.StartWatch(LogManager.StopWatchType.UI);
            LogManager.Singleton.ResetWatch(LogManager.StopWatchType.Monitoring);
            CachedUIView cachedUIView;
            if (CachedUIViewDict.TryGetValue(uiName, out cachedUIView))
            {
                // The entry is removed before the callback so that TickCached cannot dispose a
                // view that is now back in use.
                CachedUIViewDict.Remove(uiName);
                action(cachedUIView.UILoadState);
                // 推送预加载
                if (ManagerMediator.ConfigManager.UIConfig.GetLockModuleUIConfigs().Contains(ManagerMediator.ConfigManager.UIConfig.Find(uiName)))
                {
                    // GetActiveUI only finds the view if the callback has already added this state
                    // to ActiveUIViews.
                    yield return OtherInitManager.Instance.TaskPush(GetActiveUI((UIDefine.Name)ManagerMediator.ConfigManager.UIConfig.Find(uiName).Id));
                }
                // 推送预加载
                yield break;
            }
            var uiConfig = ManagerMediator.DataManager.ConfigManager.UIConfig.Find(uiName);
            if (uiConfig == null)
            {
                LogManager.LogError("没有配置", uiName);
                yield break;
            }
            KeyValuePair<Type, GameObject> nameDefine;
            if (!UIDefine.NameDefineDict.TryGetValue(uiName, out nameDefine))
            {
                LogManager.LogError(uiName, "没有定义类型");
                yield break;
            }
            var canvas = GetCanvas(uiConfig.SortingLayerType);
            if (null == canvas)
            {
                LogManager.LogError("找不到UI对应的Canvas");
                yield break;
            }
            // The layer's template canvas is copied under the object registered for this name,
            // then emptied of its children so that only the new prefab sits under the copy.
            var uiCanvasGo = GameObjectHelper.Instantiate(canvas.gameObject, nameDefine.Value.transform);
            if (null == uiCanvasGo)
            {
                LogManager.LogError(uiName, "无法得到Canvas");
                yield break;
            }
            // Children are gathered first because destroying them while enumerating the transform
            // would change the sequence being enumerated.
            var childList = new List<Transform>();
            foreach (Transform child in uiCanvasGo.transform)
            {
                childList.Add(child);
            }
            for (var index = 0; index < childList.Count; index++)
            {
                GameObjectHelper.DestroyImmediate(childList[index].gameObject);
            }
            LogManager.Singleton.StartWatch(LogManager.StopWatchType.UI);
            var instanceLoader = RInstancePrefabLoader.Load(uiConfig.PrefabPath, false, uiCanvasGo.transform);
            if (instanceLoader == null)
            {
                LogManager.LogError("Can not load ui ", uiName, " of ", uiConfig.PrefabPath);
                GameObjectHelper.DestroyImmediate(uiCanvasGo);
                yield break;
            }
            // The state is built before the wait so it already carries the loader; on any later
            // failure the canvas copy is destroyed and the state is dropped.
            var uiLoadState = new UILoadState { UIName = uiName, UIData = uiConfig, UIResourceLoader = instanceLoader };
            yield return instanceLoader.WaitForCompleteAsync();
            if (!instanceLoader.IsSuccess)
            {
                LogManager.LogError("无法加载预设", uiConfig.PrefabPath);
                GameObjectHelper.DestroyImmediate(uiCanvasGo);
                yield break;
            }
            // Deactivating before AddComponent means Unity holds back the new view's Awake and
            // OnEnable until the object is activated again.
            instanceLoader.InstanceAsset.SetActive(false);
            // The prefab takes the canvas copy's layer so that it renders with that canvas.
            instanceLoader.InstanceAsset.SetLayer(uiCanvasGo.layer);
            var uiView = instanceLoader.InstanceAsset.AddComponent(nameDefine.Key) as UIView;
            if (null == uiView)
            {
                LogManager.LogError("Can not get uiView of ui ", uiName, " of ", uiConfig.PrefabPath);
                GameObjectHelper.DestroyImmediate(uiCanvasGo);
                yield break;
            }
            uiLoadState.UIView = uiView;
            uiView.UILoadState = uiLoadState;
            uiView.UIData = uiConfig;
            uiView.SortingLayerType = uiConfig.SortingLayerType;
            uiView.UIName = uiName;
            uiView.Canvas = uiCanvasGo.GetComponent<Canvas>();
            // The notch inset is skipped for views that have a "Quit" child with a Button, and
            // also when either anchor is at the center.
            Transform Quit = uiView.RectTransform.transform.Find("Quit");
            if (Quit == null || Quit.GetComponent<Button>() == null)
            {
                if (ManagerMediator.ScreenDevice.IsNotchInScreen && uiView.RectTransform.anchorMax != Vector2.one * 0.5f && uiView.RectTransform.anchorMin != Vector2.one * 0.5f)
                {
                    // In landscape with a distance of 40, offsetMin becomes (40, 0) and offsetMax
                    // (-40, 0), which pulls the view 40 units in from the left and right edges; in
                    // portrait the same inset is applied at the top and bottom instead.
                    var distanceInRect = ManagerMediator.ConfigManager.ClientConfig.LiuHaiScreenEdgeDistance;
                    if (ManagerMediator.ScreenDevice.IsLandscape)
                    {
                        uiView.RectTransform.offsetMax = new Vector2(-distanceInRect, 0);
                        uiView.RectTransform.offsetMin = new Vector2(distanceInRect, 0);
                    }
                    else
                    {
                        uiView.RectTransform.offsetMax = new Vector2(0, -distanceInRect);
                        uiView.RectTransform.offsetMin = new Vector2(0, distanceInRect);
                    }
                }
            }
            LogManager.Singleton.PrintWatch(LogManager.StopWatchType.UI, "instantiate:" + uiName);
            LogManager.Singleton.StartWatch(LogManager.StopWatchType.Monitoring);
            AutoUIInjectFactory.Singleton.GetUIInject(uiView);
            LogManager.Singleton.PrintWatch(LogManager.StopWatchType.Monitoring, "GetUIInject:" + uiName);
            LogManager.Singleton.PrintWatch(LogManager.StopWatchType.UI, "CreateUIView:" + uiName);
            LogManager.Singleton.AddatlasObjList(instanceLoader.InstanceAsset, uiName);
            // The callback gets the finished state before the optional preload wait below runs.
            action(uiLoadState);
            // 推送预加载
            if(ManagerMediator.ConfigManager.UIConfig.GetLockModuleUIConfigs().Contains(uiConfig))
            {
                yield return OtherInitManager.Instance.TaskPush(uiView);
            }
            // 推送预加载
        }
        /// <summary>
        /// Returns the camera already made for this id, or clones UI3DCamera, raises it by id times
        /// UI3DActorCameraDistance and registers it. The config check runs first, so an id without
        /// config gets null even if a camera exists.
        /// </summary>
        public Camera GetUI3DActorCamera(UIDefine.Name id)
        {
            var uiConfig = ManagerMediator.DataManager.ConfigManager.UIConfig.Find(id);
            if (uiConfig == null)
            {
                LogManager.LogError("没有配置", id);
                return null;
            }
            Camera camera;
            if (UI3DActorCameras.TryGetValue(id, out camera))
            {
                return camera;
            }
            camera = GameObjectHelper.Instantiate(UI3DCamera.gameObject, null, UI3DCamera.transform.position + Vector3.up * (int)id * UI3DActorCameraDistance, UI3DCamera.transform.rotation).GetComponent<Camera>();
            if (null == camera)
            {
                LogManager.LogError("不能创建UI3DActor的摄像机", id);
                return null;
            }
            camera.name += id;
            // The render texture arrives in a callback, so the camera is registered and returned
            // before its targetTexture may be set.
            RSimpleResourceLoader<RRenderTextureLoader, RenderTexture>.Load(PathUtils.UI3DActorRenderTextureResourcePath, (isOk, renderTexture) =>
            {
                if (!isOk || null == renderTexture)
                {
                    LogManager.LogError("无法加载", PathUtils.UI3DActorRenderTextureResourcePath);
                    return;
                }
                // Each camera gets its own copy of the loaded texture, which RemoveUI3DActorCamera
                // later destroys.
                camera.targetTexture = UnityEngine.Object.Instantiate(renderTexture);
                UIView ui = GetActiveUI(id);
                if (ui == null)
                {
                    LogManager.LogError(id, " don`t actiove!");
                    return;
                }
                // The light prefab is loaded only if this id's view is active by the time the
                // texture is ready.
                RInstancePrefabLoader.Load(ui.GetLightPath(), true, camera.transform);
            });
            UI3DActorCameras.Add(id, camera);
            camera.fieldOfView = uiConfig.UI3DCameraFieldOfView;
            camera.gameObject.SetActiveSilent(true);
            return camera;
        }
        /// <summary>
        /// Does nothing for an id with no camera. Otherwise it detaches the texture copy before
        /// destroying it, destroys the camera object, and drops the entry.
        /// </summary>
        public void RemoveUI3DActorCamera(UIDefine.Name id)
        {
            Camera camera;
            if (!UI3DActorCameras.TryGetValue(id, out camera))
            {
                return;
            }
            var renderTexture = camera.targetTexture;
            camera.targetTexture = null;
            if (null != renderTexture)
            {
                UnityEngine.Object.DestroyImmediate(renderTexture);
            }
            GameObjectHelper.Destroy(camera.gameObject);
            UI3DActorCameras.Remove(id);
        }
        /// <summary>
        /// 在界面生存周期中保持数据不丢失
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public UIView.ShowParam GetStateKeepParam(UIDefine.Name id)
        {
            // The same ShowParam instance is returned for an id on every call, so changes to it
            // persist between opens; the first call creates an empty one.
            UIView.ShowParam showParam;
            if (_stateKeepParams.TryGetValue(id, out showParam))
            {
                return showParam;
            }
            showParam = new UIView.ShowParam(null);
            _stateKeepParams.Add(id, showParam);
            return showParam;
        }
        /// <summary>
        /// Used on scene change. Any earlier marks are dropped, then entries with no state, no
        /// view, or config flag IsRecyleImmediatelyOnChangeScene are marked, and TickCached
        /// disposes them at once. Other entries stay cached.
        /// </summary>
        public void DestroyAllCachedUIViews()
        {
            NextCheckDestroyedCachedUIViews.Clear();
            foreach (var cachedUIView in CachedUIViewDict)
            {
                if (cachedUIView.Value.UILoadState == null || null == cachedUIView.Value.UILoadState.UIView || cachedUIView.Value.UILoadState.UIView.UIData.IsRecyleImmediatelyOnChangeScene)
                {
                    NextCheckDestroyedCachedUIViews.Add(cachedUIView.Key);
                }
            }
            TickCached();
        }
        /// <summary>
        /// Starting at 0 means the first periodic check happens once run time reaches 10 seconds.
        /// </summary>
        private float _lastCheckCachedUIViewTimeInSeconds = 0;
        private const float _checkCachedUIViewIntervalInSeconds = 10.0f;
        /// <summary>
        /// The periodic pass runs at most every 10 seconds and marks entries with no state or a
        /// DestroyTimeInSeconds at or before now. Entries marked here or earlier are disposed on
        /// every call. For example, an entry with destroy time 125 that is checked at 120 is kept,
        /// and it is marked and disposed at the next check, at 130 or later.
        /// </summary>
        private void TickCached()
        {
            var nowTimeInSeconds = ManagerMediator.SystemTimeManager.GetCurrentRunTimeBySeconds();
            if (nowTimeInSeconds - _lastCheckCachedUIViewTimeInSeconds >= _checkCachedUIViewIntervalInSeconds)
            {
                foreach (var cachedUIView in CachedUIViewDict)
                {
                    if (cachedUIView.Value.UILoadState == null || cachedUIView.Value.DestroyTimeInSeconds <= nowTimeInSeconds)
                    {
                        NextCheckDestroyedCachedUIViews.Add(cachedUIView.Key);
                    }
                }
                _lastCheckCachedUIViewTimeInSeconds = nowTimeInSeconds;
            }
            var count = NextCheckDestroyedCachedUIViews.Count;
            // The loop walks the set while removing from the dictionary, so the enumeration is not
            // disturbed; names already gone from the cache are ignored.
            foreach (var needDestroy in NextCheckDestroyedCachedUIViews)
            {
                CachedUIView cachedUIView;
                if (CachedUIViewDict.TryGetValue(needDestroy, out cachedUIView))
                {
                    if (cachedUIView.UILoadState != null)
                    {
                        cachedUIView.UILoadState.DoDispose();
                    }
                    CachedUIViewDict.Remove(needDestroy);
                }
            }
            if (count <= 0)
            {
                return;
            }
            NextCheckDestroyedCachedUIViews.Clear();
        }
        /// <summary>
        /// Value type: changing a copy taken from CachedUIViewDict does not update the stored
        /// entry. DestroyTimeInSeconds uses the same run-time clock that TickCached reads.
        /// </summary>
        public struct CachedUIView
        {
            public float DestroyTimeInSeconds;
            public UILoadState UILoadState;
        }

        /// <summary>
        /// Releases the sprites and fonts held by the loaders for objects under the given
        /// transform.
        /// </summary>
        public static void ReleaseUIResource(Transform transform)
        {
            RSpriteLoader.ReleaseAllSprites(transform);
            RFontLoader.ReleaseAllFonts(transform);
        }

        /// <summary>
        /// Loads the prefab under parentTransform and attaches an auto-injected component of type
        /// T. It returns null and logs an error when the result is not a T.
        /// </summary>
        public T InitUIView<T>(string path, Transform parentTransform) where T : class
        {
            var uiView = AutoInjectUI.TouchAutoInjectUI(RInstancePrefabLoader.Load(path, true, parentTransform).InstanceAsset, typeof(T)) as T;
            if (uiView == null)
            {
                LogManager.LogError(typeof(T), " == null  path: ", path);
            }
            return uiView;
        }
    }
}
