using System;
using System.IO;
using System.Net;
using System.Threading;
using com.bribevex.Common;
using com.bribevex.Context;
using com.bribevex.Context.Game;
using com.bribevex.Context.Game.Activity;
using com.bribevex.Context.Game.Ball;
using com.bribevex.Context.Game.GuangBo;
using com.bribevex.Context.Game.Login;
using com.bribevex.Context.Game.Player;
using com.bribevex.Context.Game.Scene;
using com.bribevex.Context.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartStartsTheContextsAndOpensTheFirstScreen()
        {
            StartServer();
            GameObject gameRoot = Example.Scene.Build();
            // BallModel.OnLoadData fills UnlockTable; the models are initialised one after another in the same frame
            for (int frame = 0; frame < 600 && null == Singleton<BallModel>.Instance.UnlockTable; frame++)
            {
                EngineLoop.RunFrame();
            }

            Assert.Same(gameRoot.GetComponent<GameRoot>(), GameRoot.Instance);
            Assert.NotNull(GameRoot.Instance.Context);
            Assert.NotNull(UIRoot.Instance.Context);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<ActivityRoot>().Context);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<BallRoot>().Context);
            Assert.NotNull(GuangBoRoot.Instance.Context);
            Assert.NotNull(LoginRoot.Instance.Context);
            Assert.NotNull(PlayerRoot.Instance.Context);
            Assert.NotNull(SceneRoot.Instance.Context);
            Assert.Same(gameRoot.transform, LoginRoot.Instance.transform.parent);

            Type[] models = { typeof(ActivityModel), typeof(GuangBoModel), typeof(BallModel), typeof(LoginModel), typeof(PlayerModel), typeof(SceneModel) };
            Assert.Equal(models, ContextUtils.AllModelSingletons.ConvertAll(model => model.GetType()).ToArray());
            // Init and OnLoadData ran: the saved role is loaded, the broadcasts are read from their table
            Assert.NotNull(Singleton<BallModel>.Instance.TableDatas);
            Assert.NotEmpty(Singleton<BallModel>.Instance.UnlockTable);
            Assert.NotEmpty(Singleton<GuangBoModel>.Instance.DefaultChannelGuangBoInfos);
            Assert.Same(UnitySingletonPersistent<com.bribevex.SDK.UnitySDKManager>.Instance.GameRecord, com.bribevex.ManagerMediator.GameRecord);

            // 红包初始化等服务器的 redPackInfo,之后 PHONE_INIT 的回复打开主界面
            for (int frame = 0; frame < 1000 && !Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallMain); frame++)
            {
                EngineLoop.RunFrame();
                Thread.Sleep(5);
            }
            Assert.True(com.bribevex.SDK.RedPacket.RedPacketManager.IsInitSuccess);
            Assert.True(Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallMain));
        }

        // 服务器替身,在 AppInfoConfig 的地址上;那里已有一个在听时由它回答
        private static void StartServer()
        {
            string dataDir = Path.Combine(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH"), "server");
            Thread server = new Thread(() =>
            {
                try
                {
                    RedPacketServer.Program.Main(new[] { "--data", dataDir });
                }
                catch (HttpListenerException)
                {
                }
            });
            server.IsBackground = true;
            server.Start();
        }
    }
}
