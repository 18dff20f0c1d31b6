/*
 * Checks that startup left the game wired together. Every context root must have a context, and
 * Login must hang under GameRoot. The model singletons must be registered in a fixed order, with
 * their data loaded. Red packets must be initialised, the main screen open, and a zipped log
 * uploaded to the server's data folder.
 */
using System;
using System.IO;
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
            GameStart.Ensure();

            Assert.NotNull(GameRoot.Instance);
            Assert.NotNull(GameRoot.Instance.Context);
            Assert.NotNull(UIRoot.Instance.Context);
            // These two roots are found by searching the scene, not through an Instance property.
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<ActivityRoot>().Context);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<BallRoot>().Context);
            Assert.NotNull(GuangBoRoot.Instance.Context);
            Assert.NotNull(LoginRoot.Instance.Context);
            Assert.NotNull(PlayerRoot.Instance.Context);
            Assert.NotNull(SceneRoot.Instance.Context);
            Assert.Same(GameRoot.Instance.transform, LoginRoot.Instance.transform.parent);

            Type[] models = { typeof(ActivityModel), typeof(GuangBoModel), typeof(BallModel), typeof(LoginModel), typeof(PlayerModel), typeof(SceneModel) };
            // The comparison is ordered. ConvertAll keeps AllModelSingletons' order, so
            // registering the same models in another order fails.
            Assert.Equal(models, ContextUtils.AllModelSingletons.ConvertAll(model => model.GetType()).ToArray());
            // Init and OnLoadData ran: the saved role is loaded, the broadcasts are read from their table
            Assert.NotNull(Singleton<BallModel>.Instance.TableDatas);
            Assert.NotEmpty(Singleton<BallModel>.Instance.UnlockTable);
            Assert.NotEmpty(Singleton<GuangBoModel>.Instance.DefaultChannelGuangBoInfos);
            // Same requires one shared GameRecord instance, not two equal ones.
            Assert.Same(UnitySingletonPersistent<com.bribevex.SDK.UnitySDKManager>.Instance.GameRecord, com.bribevex.ManagerMediator.GameRecord);

            // 红包初始化等服务器的 redPackInfo,之后 PHONE_INIT 的回复打开主界面
            Assert.True(com.bribevex.SDK.RedPacket.RedPacketManager.IsInitSuccess);
            Assert.True(Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallMain));
            // 启动时上传日志:服务器替身收下压缩的日志
            string logs = Path.Combine(GameStart.ServerDataDir, "logs");
            // The upload is asynchronous, so frames run, up to 600, until a .zip appears anywhere
            // under logs. The next line fails if none arrived.
            GameStart.RunUntil(() => Directory.Exists(logs) && Directory.GetFiles(logs, "*.zip", SearchOption.AllDirectories).Length > 0, 600);
            Assert.NotEmpty(Directory.GetFiles(logs, "*.zip", SearchOption.AllDirectories));
        }
    }
}
