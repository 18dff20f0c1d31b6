/*
 * Runs when GameStartSignal fires and carries the rest of startup as a coroutine. It binds
 * CommonManager and UnitySDKManager across contexts, then starts the UI root and the feature
 * contexts under the context view. Next it initialises and loads each model in
 * ContextUtils.AllModelSingletons, and hooks the UI and model ticks and the broadcast handlers
 * into GameRoot. After uploading logs it runs the login preparation, which finishes once the red
 * packet manager reports success.
 */
using System;
using System.Collections;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using UnityEngine;

namespace com.bribevex.Context.Game
{
    public class GameStartCommand : Command
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject ContextView { set; get; }

        public override void Execute()
        {
            // Execute returns at once; the work goes on in a coroutine over later frames.
            ContextEntranceUtils.StaticStartCoroutine(InitContextAsync());
        }

        private IEnumerator InitContextAsync()
        {
            // Delays the bindings and context starts by one frame.
            yield return null;

            // Cross Context
            //由于EventSystem的存在。所以这里直接BindValue,避免触发2个EventSystem。
            InjectionBinder.Bind<CommonManager>().ToValue(CommonManager.Instance).ToSingleton().CrossContext();
            // Like CommonManager, this binds the existing persistent instance instead of letting
            // the binder create a new one.
            InjectionBinder.Bind<UnitySDKManager>().ToValue(UnitySingletonPersistent<UnitySDKManager>.Instance).ToSingleton().CrossContext();

            //UIRoot
            ContextUtils.StartContext<UIRoot>();

            // Game Context
            ContextUtils.StartContext<Activity.ActivityRoot>(ContextView.transform, Activity.ActivityModel.Instance);
            ContextUtils.StartContext<GuangBo.GuangBoRoot>(ContextView.transform, GuangBo.GuangBoModel.Instance);
            ContextUtils.StartContext<Ball.BallRoot>(ContextView.transform, Ball.BallModel.Instance);
            ContextUtils.StartContext<Login.LoginRoot>(ContextView.transform, Login.LoginModel.Instance);
            ContextUtils.StartContext<Player.PlayerRoot>(ContextView.transform, Player.PlayerModel.Instance);
            ContextUtils.StartContext<Scene.SceneRoot>(ContextView.transform, Scene.SceneModel.Instance);

            // 仅是为了临时访问,防止null
            ManagerMediator.GameRecord.RoleId = 1;

            yield return null;
            // Each model is initialised and then loads its data. An exception is logged and the
            // loop moves on, so one failing model stops neither the others nor the rest of
            // startup.
            foreach (IModelSingleton singleton in ContextUtils.AllModelSingletons)
            {
                try
                {
                    singleton.Init();
                    singleton.OnLoadData();
                }
                catch (Exception e)
                {
                    LogManager.LogException(e);
                }
            }
            // UI and model ticks are subscribed only after every model has been initialised.
            ContextRoot<GameRoot, GameContext>.Instance.UpdateEvent += Singleton<UIModel>.Instance.Tick;
            ContextRoot<GameRoot, GameContext>.Instance.UpdateEvent += ContextUtils.TickModel;
            // The broadcast stop and play handlers are subscribed only when IsNextVersion returns
            // false.
            if (!ConfigManager.AppInfoConfig.IsNextVersion())
            {
                ContextRoot<GameRoot, GameContext>.Instance.WhenAppInactive += Singleton<GuangBo.GuangBoModel>.Instance.StopGuangBo;
                ContextRoot<GameRoot, GameContext>.Instance.WhenAppActive += Singleton<GuangBo.GuangBoModel>.Instance.PlayGuangBo;
            }
            CommonManager.Instance.HttpManager.UploadLogFiles();
            yield return InitLoginAsync();
        }

        private IEnumerator InitLoginAsync()
        {
            LogManager.Log("InitLoginAsync");
            // A data log entry and a further log upload happen only when the saved system record
            // asks for them.
            if (ManagerMediator.GameRecord.System.IsUploadLogFiles)
            {
                LogManager.LogDataInfo(LogManager.DaDianDefine.InitAfterHotUpdate_1);
                CommonManager.Instance.HttpManager.UploadLogFiles();

            }
            LogManager.Log("InitLoginAsync::UploadLogFiles end");
            // Audio setup waits until FeiDouGetData completes.
            yield return ChannelSDK.ChannelSDKInterfaceGlobal.FeiDouGetData();
            LogManager.Log("getdata success");
            // When the saved record has sound effects off, short-type audio is stopped.
            if (!ManagerMediator.GameRecord.System.IsSoundEffectOn)
            {
                ManagerMediator.AudioManager.StopAudio(SDK.Audio.AudioManager.AudioSetType.Short);
            }
            yield return null;
            // WaitUntil checks IsInitSuccess every frame. Activity messages are set up only once
            // it is true, and never if it stays false.
            yield return new WaitUntil(()=> SDK.RedPacket.RedPacketManager.IsInitSuccess);
            Singleton<Activity.ActivityModel>.Instance.InitMessage();
        }

    }
}
