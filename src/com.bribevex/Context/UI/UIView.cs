/*
 * Base class for a screen. It drives the screen through show, hide and recycle, using shared state
 * in the UIModel singleton: active views, layer canvases, the cache dictionary and 3D actor
 * cameras. StartView is marked PostConstruct; it collects the tween groups and runs the init
 * hooks. Show runs those hooks again only after StartView has run. Show then plays the show
 * tweens, schedules an auto-close and binds the 3D actor texture. Hide clears tick listeners,
 * tears down the actor, plays the reverse tweens and puts the load state into the UIModel cache.
 * Show and Hide share a task-queue group named UIName plus "DelayClose", so each cancels the
 * other's pending delayed work. ShowParam wraps the arguments passed to Show.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.Game;
using com.bribevex.Context.Game.GuangBo;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace com.bribevex.Context.UI
{
    public class UIView : UIViewBase, IAutoInjectUI
    {
        /// <summary>
        /// 界面资源加载状态
        /// </summary>
        public UILoadState UILoadState { get; set; }

        public UIConfig.UIData UIData { get; set; }

        public UIDefine.Name UIName { get; set; }

        public bool IsActive { get; set; }

        public SortingLayerType SortingLayerType { get; set; }


        /// <summary>
        /// Fired by OnClick, carrying the EventTriggerListener of the clicked object.
        /// </summary>
        public readonly Context.Game.ClickSignal OnClickSignal = new Context.Game.ClickSignal();

        /// <summary>
        /// InitAfterShow resets this signal to one UpdateView listener and Hide removes all
        /// listeners, so UpdateView only gets ticks between a Show and the next Hide.
        /// </summary>
        public readonly TickSignal OnTickSignal = new TickSignal();

        public new Transform Transform { get => base.transform; }

        public Canvas Canvas
        {
            get => _canvas;
            // The value must not be null, because the setter reads its transform to move this view
            // under it with SetParentSilent, passing false.
            set
            {
                _canvas = value;
                TransformHelper.SetParentSilent(transform, _canvas.transform, false);
            }
        }

        /// <summary>
        /// 当前UI是否可点击
        /// </summary>
        public bool IsBlocksRaycasts
        {
            // Both accessors go through the CanvasGroup on this object that TouchComponent
            // returns.
            get => GameObjectHelper.TouchComponent<CanvasGroup>(gameObject).blocksRaycasts;
            set => GameObjectHelper.TouchComponent<CanvasGroup>(gameObject).blocksRaycasts = value;
        }

        /// <summary>
        /// 当前UI是否可见
        /// </summary>
        public bool IsVisible
        {
            // Only changes the alpha to 1 or 0. Raycast blocking and active state stay as they
            // are, so an invisible view still takes clicks while IsBlocksRaycasts is true.
            set => GameObjectHelper.TouchComponent<CanvasGroup>(gameObject).alpha = value ? 1f : 0f;
        }

        private Canvas _canvas;
        public RectTransform RectTransform
        {
            // Fetched on first access and cached after that.
            get => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());
        }
        /// <summary>
        /// Replaced on every Show, even when Show gets no arguments (then it holds an empty list).
        /// </summary>
        public ShowParam ShowParams { get; private set; }

        public bool IsBackOpen { get; private set; }

        /// <summary>
        /// 检查是否可以后退打开某个界面
        /// </summary>
        /// <param name="uiName"></param>
        /// <returns></returns>
        public static bool CanBackOpenTo(UIDefine.Name uiName)
        {
            switch (uiName)
            {
                default:
                    return true;
            }
        }

        /// <summary>
        /// Looked up again in UIModel by UIName on every read, so it follows UIName if that
        /// changes.
        /// </summary>
        public ShowParam StateKeepParam
        {
            get => Singleton<UIModel>.Instance.GetStateKeepParam(UIName);
        }

        private RInstancePrefabLoader _currencyTiaoLoader;
        public IUIDynamicEffectController BeginnerGuideView { get; set; }

        /// <summary>
        /// Filled on the first Show that plays tweens and kept after that. Tweens added to the
        /// hierarchy later are not picked up.
        /// </summary>
        [System.NonSerialized]
        private UIShowTween[] _uiShowTweens;
        [System.NonSerialized]
        private UIHideTween[] _uiHideTweens;
        /// <summary>
        /// Holds the TweenGroups that belong to one UIActorGroupType slot.
        /// </summary>
        [Serializable]
        public class UIActorGroupList
        {
            public List<TweenGroup> UIActorGroups = new List<TweenGroup>();

            public void Clear()
            {
                UIActorGroups.Clear();
            }
        }

        /// <summary>
        /// Indexed by (int)UIActorGroupType and created with UIActorGroupType.Num slots. A slot
        /// stays null until a group of that type is registered.
        /// </summary>
        [NonSerialized]
        public List<UIActorGroupList> UIActorGroups;

        private RectTransform _rectTransform;

        /// <summary>
        /// 获取显示演员的UI控件，如果为null表示不显示演员
        /// </summary>
        /// <returns></returns>
        protected virtual RawImage GetActorShow()
        {
            if (ActorController != null && !(ActorController is SceneTankActorController))
            {
                LogManager.LogError("需要重写RawImage GetActorShow()");
            }
            return null;
        }

        public virtual string GetLightPath()
        {
            return PathUtils.UI3DLightResourcePath;
        }

        /// <summary>
        /// Returns the target texture of the camera UIModel holds for this UIName, or null when no
        /// camera is registered.
        /// </summary>
        public RenderTexture UI3DRenderTexture
        {
            get
            {
                Camera renderCamera = Singleton<UIModel>.Instance.GetUI3DActorCamera(UIName);
                return renderCamera != null ? renderCamera.targetTexture : null;
            }
        }


        private bool _isViewStartedEver;

        /// <summary>
        /// In Show this flag only controls one timing log line.
        /// </summary>
        protected virtual bool IsShowCurrencyItems => true;

        [PostConstruct]
        public virtual void StartView()
        {
            RefreshUIActorGroup();
            _isViewStartedEver = true;
            try
            {
                Singleton<LogManager>.Instance.StartWatch(LogManager.StopWatchType.UI);
                InitAfterShow();
                AfterInitAfterShow();
                Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "InitAfterShow:" + UIName);
            }
            catch (Exception e)
            {
                LogManager.LogException(e);
            }
        }

        /// <summary>
        /// ExtraCacheTime is set to zero before the loaders are released. The canvas object is then
        /// destroyed at once, and the field is cleared so later code does not touch a destroyed
        /// canvas.
        /// </summary>
        public void DestroyUI()
        {
            UIData.ExtraCacheTime = 0;
            AbstractResourceLoader.Release(ref _currencyTiaoLoader);
            AbstractResourceLoader.Release(ref UILoadState.UIResourceLoader);
            if (null != _canvas)
            {
                GameObjectHelper.DestroyImmediate(_canvas.gameObject);
                _canvas = null;
            }
        }

        /// <summary>
        /// SceneLoading is never cached. A name that is already in the cache is logged and skipped
        /// instead of being added twice, which Dictionary.Add would not allow.
        /// </summary>
        public void RecycleUIView()
        {
            if (UIDefine.Name.SceneLoading == UIName)
            {
                return;
            }

            if (Singleton<UIModel>.Instance.CachedUIViewDict.ContainsKey(UIName))
            {
                LogManager.LogError("不能回收已经缓存的UI", UIName);
                return;
            }

            // The lifetime is the current run time plus the numeric value of CacheType plus
            // ExtraCacheTime. For example, at time 1000 with a CacheType value of 60 and an
            // ExtraCacheTime of 30, the entry expires at 1090.
            var cacheUIView = new UIModel.CachedUIView()
            {
                UILoadState = UILoadState,
                DestroyTimeInSeconds =
                    ManagerMediator.SystemTimeManager.GetCurrentRunTimeBySeconds() +
                    (long)UIData.CacheType + UIData.ExtraCacheTime,
            };
            Singleton<UIModel>.Instance.CachedUIViewDict.Add(UIName, cacheUIView);
            // AlwaysInCache views are also put in the next-check list. The Contains test keeps
            // that list free of duplicates.
            if (UIDefine.CacheType.AlwaysInCache == UIData.CacheType)
            {
                if (!Singleton<UIModel>.Instance.NextCheckDestroyedCachedUIViews.Contains(UIName))
                {
                    Singleton<UIModel>.Instance.NextCheckDestroyedCachedUIViews.Add(UIName);
                }
            }
        }


        /// <summary>
        /// 刷新UI的SortingLayerName
        /// 多个UI公用一个Canvas的情况下是无法控制渲染深度的
        /// 需要通过代码来动态的刷新Canvas的渲染深度
        /// 为了解决这个问题特意增加这个函数
        /// </summary>
        private void RefreshSortingLayerType()
        {
            // The canvas's sorting layer name is parsed to the enum, falling back to the invalid
            // value when it does not match.
            SortingLayerType targetLayerType = Canvas.sortingLayerName.ToEnum<SortingLayerType>(TypeUtils.GetEnumInvalid<SortingLayerType>());
            SortingLayerType curLayerType = targetLayerType;
            // Only pop-ups whose layer is in the range from MainLayer up to but not including
            // AreaInfoTips are restacked, and only when more than one view is active.
            if (UIDefine.OpenType.PopUp != UIData.Type
                || curLayerType < SortingLayerType.MainLayer
                || curLayerType >= SortingLayerType.AreaInfoTips
                || Singleton<UIModel>.Instance.ActiveUIViews.Count <= 1)
            { 
                return;
            }

            // Walks backwards from the second-to-last active view and skips entries without a
            // canvas. It stops at the first view whose layer is in range and whose next layer is
            // defined. For example, if that view sits on MainLayer, this pop-up's target becomes
            // MainLayer + 1.
            for (var index = Singleton<UIModel>.Instance.ActiveUIViews.Count - 2; index >= 0; --index)
            {
                var loadState = Singleton<UIModel>.Instance.ActiveUIViews[index];
                if (null == loadState || null == loadState.UIView
                    || null == loadState.UIView.Canvas)
                {
                    continue;
                }
                SortingLayerType gengxinTargetLayerType = loadState.UIView.Canvas.sortingLayerName.ToEnum<SortingLayerType>(TypeUtils.GetEnumInvalid<SortingLayerType>());
                if (TypeUtils.IsEnumDefined(gengxinTargetLayerType)
                    && TypeUtils.IsEnumDefined(gengxinTargetLayerType + 1)
                    && gengxinTargetLayerType >= SortingLayerType.MainLayer
                    && gengxinTargetLayerType < SortingLayerType.AreaInfoTips)
                {
                    curLayerType = gengxinTargetLayerType + 1;
                    break;
                }
            }

            // When no other layer is needed, the view keeps its canvas and only has its sorting
            // reset.
            if (curLayerType == targetLayerType)
            {
                GameObjectHelper.TouchComponent<AutoSetSortingLayerComponent>(gameObject).AutoReset();
                return;
            }

            var curCanvas = Singleton<UIModel>.Instance.GetCanvas(curLayerType);
            if (null == curCanvas)
            {
                LogManager.LogError("找不到UI对应的Canvas");
                return;
            }

            // Clones UIModel's canvas for the target layer under the same parent as the current
            // canvas.
            var newCanvasObj = GameObjectHelper.Instantiate(
                curCanvas.gameObject,
                Canvas.transform.parent);
            if (null == newCanvasObj)
            {
                LogManager.LogError(UIName, "无法得到Canvas:", curLayerType);
                return;
            }

            // The view is moved into the clone before the old canvas is destroyed. In the other
            // order, destroying the old canvas would destroy the view, which is its child.
            TransformHelper.SetParentSilent(transform, newCanvasObj.transform, false);
            GameObjectHelper.Destroy(Canvas.gameObject);
            Canvas = newCanvasObj.GetComponent<Canvas>();
            GameObjectHelper.TouchComponent<AutoSetSortingLayerComponent>(gameObject).AutoReset();
        }

        public void Show(bool isPlayTween = true, object[] showParams = null, bool isBackOpen = false)
        {
            Singleton<LogManager>.Instance.StartWatch(LogManager.StopWatchType.UI);
            // Restacking happens before the canvas is activated, so the view first appears on the
            // canvas it will stay on.
            RefreshSortingLayerType();
            GameObjectHelper.SetActiveSilent(Canvas.gameObject, true);
            GameObjectHelper.SetActiveSilent(transform.gameObject, true);
            IsBlocksRaycasts = true;
            IsActive = true;
            ShowParams = new ShowParam(showParams);
            IsBackOpen = isBackOpen;

            // On the first Show before StartView the hooks are left to StartView. Exceptions are
            // logged so that tweens, auto-close and the actor setup below still run.
            if (_isViewStartedEver)
            {
                try
                {
                    InitAfterShow();
                    Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI,
                        "UIView InitAfterShow " + UIName);
                    AfterInitAfterShow();
                    Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI,
                        "UIView AfterInitAfterShow:" + UIName);
                    if (IsShowCurrencyItems)
                    {
                        Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI,
                            "UIView ShowCurrencyItems " + UIName);
                    }
                }
                catch (Exception e)
                {
                    LogManager.LogException(e);
                }
            }
            if (isPlayTween)
            {
                _uiShowTweens = _uiShowTweens ?? Transform.GetComponentsInChildren<UIShowTween>(true);
                if (null != _uiShowTweens)
                {
                    // OnStop is cleared before each tween plays, so a callback left from an
                    // earlier run does not fire.
                    foreach (UIShowTween showTween in _uiShowTweens)
                    {
                        showTween.OnStop = null;
                        showTween.PerformActing();
                    }
                }
            }


            // Cancels any pending delayed work in this view's group. That includes the
            // deactivation a running Hide scheduled, so showing again during a hide tween keeps
            // the canvas active.
            ManagerMediator.TaskQueueManager.StopGroup(UIName + "DelayClose");
            if (UIData.AutoHideTime > 0)
            {
                // With AutoHideTime greater than 0, a close signal for this UIName is dispatched
                // after that delay, unless a later Show or Hide cancels the group first.
                ManagerMediator.TaskQueueManager.DelayAction(
                    delegate { Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName); }, UIData.AutoHideTime,
                    UIName + "DelayClose");
            }

            InitUIActor();
            Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "show"+UIName);


            if (!ConfigManager.AppInfoConfig.IsNextVersion())
            {
                // 播放广播
                Singleton<GuangBoModel>.Instance.PlayGuangBo();
            }

            // Each Show adds 30 to the extra cache time used by RecycleUIView. A view shown three
            // times since its last DestroyUI stays cached 90 seconds longer.
            UIData.ExtraCacheTime += 30;
            // Resets the open timer to -1 and clears the waiting-for-server flag once the view is
            // shown.
            Singleton<UIModel>.Instance.OpenUIStartTime = -1;
            //隐藏请求服务端中
            Singleton<UIModel>.Instance.IsShowWaitServerResponse = false;
        }


        /// <summary>
        /// Removing all listeners before adding one means repeated calls still leave a single
        /// UpdateView listener. An override that skips base gets no ticks.
        /// </summary>
        protected virtual void InitAfterShow()
        {
            OnTickSignal.RemoveAllListeners();
            OnTickSignal.AddListener(UpdateView);
        }

        protected virtual void AfterInitAfterShow()
        {
        }

        /// <summary>
        /// Receives the tick's delta time in seconds.
        /// </summary>
        protected virtual void UpdateView(float deltaTimeInSecond)
        {
        }

        public void Hide(bool isPlayTween = true, UnityAction completeAction = null)
        {
            OnTickSignal.RemoveAllListeners();
            OnHide();

            StopPerformUIActorGroup(UIActorGroupType.Default);

            IsBlocksRaycasts = false;
            // The hide tweens are collected once, including those on inactive children.
            _uiHideTweens = _uiHideTweens ?? Transform.GetComponentsInChildren<UIHideTween>(true);
            ManagerMediator.TaskQueueManager.StopGroup(UIName + "DelayClose");
            // The first delegate plays each hide tween in reverse. The second deactivates the
            // canvas, calls completeAction and clears IsActive. The delay passed is the first hide
            // tween's TotalTime, raised to at least 0, or 0 when tweens are off or none exist.
            ManagerMediator.TaskQueueManager.DelayAction(
                delegate
                {
                    if (!isPlayTween || null == _uiHideTweens || _uiHideTweens.Length == 0)
                    {
                        return;
                    }

                    for (int i = 0; i < _uiHideTweens.Length; ++i)
                    {
                        _uiHideTweens[i].PerformReverseActing();
                    }
                },
                delegate
                {
                    GameObjectHelper.SetActiveSilent(Canvas.gameObject, false);
                    if (null != completeAction)
                    {
                        completeAction();
                    }
                    IsActive = false;
                },
                isPlayTween && null != _uiHideTweens && _uiHideTweens.Length != 0 ? Math.Max(0, _uiHideTweens[0].TotalTime) : 0
                , UIName + "DelayClose");

            // Cleared at once as well, so callers see the view as inactive while the hide tween
            // runs. The view also goes into the cache right away.
            IsActive = false;
            
            RecycleUIView();
        }


        /// <summary>
        /// Destroys the actor and its camera entry. The guide effect is destroyed only while it is
        /// active, but the reference is always cleared.
        /// </summary>
        protected virtual void OnHide()
        {
            HideActor();
            Singleton<UIModel>.Instance.RemoveUI3DActorCamera(UIName);

            if (null != BeginnerGuideView && BeginnerGuideView.Active)
            {
                ManagerMediator.UIDynamicEffectManager.Destroy(BeginnerGuideView);
            }

            BeginnerGuideView = null;
        }

        /// <summary>
        /// With a newGroup argument, every slot is cleared and then only newGroup is added to its
        /// slot, so it becomes the only registered group. Without an argument, all TweenGroups in
        /// the hierarchy, inactive ones included, are grouped by type. Types outside the slot range
        /// are logged and skipped.
        /// </summary>
        public void RefreshUIActorGroup(TweenGroup newGroup = null)
        {
            if (null == UIActorGroups)
            {
                UIActorGroups = new List<UIActorGroupList>();
                for (int i = 0; i < (int) UIActorGroupType.Num; ++i)
                {
                    UIActorGroups.Add(null);
                }
            }

            foreach (var uiActorGroup in UIActorGroups)
            {
                uiActorGroup?.Clear();
            }


            if (null != newGroup)
            {
                if (newGroup.UiActorGroupType < 0 || (int) newGroup.UiActorGroupType >= UIActorGroups.Count)
                {
                    LogManager.LogError("The ui dynamic effect type is ",
                        newGroup.UiActorGroupType, ", gameObject is ", newGroup.name);
                    return;
                }

                if (null == UIActorGroups[(int) newGroup.UiActorGroupType])
                {
                    UIActorGroups[(int) newGroup.UiActorGroupType] = new UIActorGroupList();
                }

                UIActorGroups[(int) newGroup.UiActorGroupType].UIActorGroups.Add(newGroup);
                return;
            }

            foreach (var uiActorGroup in UIActorGroups)
            {
                uiActorGroup?.Clear();
            }

            TweenGroup[] tweenGroups = GetComponentsInChildren<TweenGroup>(true);
            if (null == tweenGroups)
            {
                return;
            }

            foreach (TweenGroup item in tweenGroups)
            {
                if (null == item)
                {
                    continue;
                }

                if (item.UiActorGroupType < 0 || (int) item.UiActorGroupType >= UIActorGroups.Count)
                {
                    LogManager.LogError("The ui dynamic effect type is ",
                        item.UiActorGroupType, ", gameObject is ", item.name);
                    continue;
                }

                if (null == UIActorGroups[(int) item.UiActorGroupType])
                {
                    UIActorGroups[(int) item.UiActorGroupType] = new UIActorGroupList();
                }

                UIActorGroups[(int) item.UiActorGroupType].UIActorGroups.Add(item);
            }
        }

        /// <summary>
        /// Plays every enabled group in the slot, in reverse when isReverse is true. A missing or
        /// empty slot does nothing.
        /// </summary>
        public void PerformUIActorGroup(UIActorGroupType uiActorGroupType = UIActorGroupType.Default, bool isReverse = false)
        {
            if (null == UIActorGroups || uiActorGroupType < 0 || (int)uiActorGroupType >= UIActorGroups.Count ||
                null == UIActorGroups[(int)uiActorGroupType] || null == UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                return;
            }
            foreach (var uiActorGroup in UIActorGroups[(int) uiActorGroupType].UIActorGroups)
            {
                if (null != uiActorGroup && uiActorGroup.enabled)
                {
                    uiActorGroup.Play(isReverse);
                }
            }
        }
        
        /// <summary>
        /// Stops every enabled group in the slot. Hide uses this for the Default slot.
        /// </summary>
        public void StopPerformUIActorGroup(UIActorGroupType uiActorGroupType = UIActorGroupType.Default)
        {
            if (null == UIActorGroups || uiActorGroupType < 0 || (int)uiActorGroupType >= UIActorGroups.Count ||
                null == UIActorGroups[(int)uiActorGroupType] || null == UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                return;
            }
            foreach (var uiActorGroup in UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                if (null != uiActorGroup && uiActorGroup.enabled)
                {
                    uiActorGroup.StopPlay();
                }
            }
        }

        /// <summary>
        /// Returns the longest TimeInSeconds in the slot, disabled groups included, or 0 when the
        /// slot is empty. For groups of 0.5 and 1.2 seconds the result is 1.2.
        /// </summary>
        public float GetUIActorGroupTime(UIActorGroupType uiActorGroupType = UIActorGroupType.Default)
        {
            if (null == UIActorGroups || uiActorGroupType < 0 || (int)uiActorGroupType >= UIActorGroups.Count ||
                null == UIActorGroups[(int)uiActorGroupType] || null == UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                return 0;
            }
            float timeInSeconds = 0;
            foreach (var uiActorGroup in UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                if(null != uiActorGroup)
                {
                    timeInSeconds = Math.Max(timeInSeconds, uiActorGroup.TimeInSeconds);
                }
            }

            return timeInSeconds;
        }

        public void OnClick(GameObject go, PointerEventData eventData)
        {
            // When go has no EventTriggerListener, GetComponent gives null and the signal carries
            // null.
            OnClickSignal.Dispatch(go.GetComponent<EventTriggerListener>());
        }

        protected virtual bool NeedShowCurrencyTiaoInUIView()
        {
            return true;
        }

        /// <summary>
        /// Binds the actor render texture to the RawImage and activates it. Does nothing when the
        /// view has no RawImage.
        /// </summary>
        public void InitUIActor()
        {
            RawImage actorShow = GetActorShow();
            if (null == actorShow)
            {
                return;
            }

            GameObjectHelper.SetActiveSilent(actorShow.gameObject, true);
            actorShow.texture = UI3DRenderTexture;
        }

        public void HideActor()
        {
            // The actor is destroyed even when the view has no RawImage. The camera entry is
            // removed further down only when a RawImage exists, and OnHide removes it anyway.
            if (ActorController != null)
            {
                ManagerMediator.ActorObjectManager.DestroyObjectImmediately(ActorController);
                ActorController = null;
            }

            RawImage actorShow = GetActorShow();
            if (null == actorShow)
            {
                return;
            }

            actorShow.texture = null;
            GameObjectHelper.SetActiveSilent(actorShow.gameObject, false);
            Singleton<UIModel>.Instance.RemoveUI3DActorCamera(UIName);
        }
        /// <summary>
        /// Set by ShowUI3DActorAsync. Destroyed by HideActor and at the start of the next
        /// ShowUI3DActorAsync.
        /// </summary>
        protected SDK.IActorController ActorController;


        /// <summary>
        /// 打开UI时设置UI3D显示角色
        /// </summary>
        /// <param name="modelId">模型ID</param>
        /// <param name="transformData"></param>
        /// <returns></returns>
        public IEnumerator ShowUI3DActorAsync(Transform transformData, int modelId)
        {
            if (ActorController != null)
            {
                ManagerMediator.ActorObjectManager.DestroyObjectImmediately(ActorController);
                ActorController = null;
            }

            RawImage actorShow = GetActorShow();
            if (null == actorShow)
            {
                LogManager.LogError("没有找到RawImage");
                yield break;
            }

            ActorController = ManagerMediator.ActorObjectManager.CreateUI3DActor(modelId
                , Singleton<UIModel>.Instance.GetUI3DActorCamera(UIName)
                , new TransformHelper.TransformData(transformData));
            yield return ActorController.InstantiateAsync(true, ManagerMediator.UIModelPreloadedPrefabPoolManager
                , PrefabPoolManager.PrefabPriority.High);
            actorShow.texture = UI3DRenderTexture;
            GameObjectHelper.SetActiveSilent(actorShow.gameObject, true);
        }

        /// <summary>
        /// 打开UI时设置UI3D显示角色
        /// </summary>
        /// <param name="transformData"></param>
        /// <param name="prefabResourcePath"></param>
        /// <returns></returns>
        public IEnumerator ShowUI3DActorAsync(Transform transformData, string prefabResourcePath)
        {
            if (ActorController != null)
            {
                ManagerMediator.ActorObjectManager.DestroyObjectImmediately(ActorController);
                ActorController = null;
            }

            RawImage actorShow = GetActorShow();
            if (null == actorShow)
            {
                LogManager.LogError("没有找到RawImage");
                yield break;
            }

            ActorController = ManagerMediator.ActorObjectManager.CreateUI3DActor(prefabResourcePath
                , Singleton<UIModel>.Instance.GetUI3DActorCamera(UIName)
                , new TransformHelper.TransformData(transformData));
            yield return ActorController.InstantiateAsync(true, ManagerMediator.UIModelPreloadedPrefabPoolManager
                , PrefabPoolManager.PrefabPriority.High);
            actorShow.texture = UI3DRenderTexture;
            GameObjectHelper.SetActiveSilent(actorShow.gameObject, true);
        }

        /// <summary>
        /// A null argument array gives an empty list, so index lookups fall back to defaults
        /// instead of failing.
        /// </summary>
        public class ShowParam
{
    private readonly List<object> _params;
    public ShowParam(object[] param)
    {
        if (null == param)
        {
            _params = new List<object>();
        }
        else
        {
            _params = ContainerUtils.ToList(param);
        }
    }

    public bool IsTargetType<T>(int index)
    {
        // The index is not checked, so an out-of-range index throws ArgumentOutOfRangeException
        // from the List indexer.
        return _params[index] is T;
    }

    // 第一个 T 类型的参数，没有时为默认值
    public T GetParam<T>()
    {
        foreach (var param in _params)
        {
            // Null entries never match, because is returns false for null, so a null argument is
            // skipped.
            if (param is T)
            {
                return (T) param;
            }
        }

        return default(T);
    }

    public T GetParam<T>(int index)
    {
        // Out-of-range indexes give default(T).
        return GetParam(index, default(T));
    }

    public T GetParam<T>(int index, T defaultValue)
    {
        if (index >= 0 && index < _params.Count)
        {
            // The cast is unchecked by IsTargetType, so an entry of another type throws
            // InvalidCastException instead of returning defaultValue.
            return (T) _params[index];
        }

        return defaultValue;
    }

    public void SetParam<T>(int index, T value)
    {
        // Negative indexes are ignored.
        if (index < 0)
        {
            return;
        }

        if (index < _params.Count)
        {
            _params[index] = value;
            return;
        }

        // Beyond the current count, ContainerUtils.Resize is asked for index + 1 entries with a
        // factory that returns value.
        ContainerUtils.Resize(_params, index + 1, () => value);
    }
}
    }
}
