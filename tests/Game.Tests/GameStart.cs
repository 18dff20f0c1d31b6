/*
 * Boots the whole game once per process and lets tests drive it frame by frame. On the first call,
 * Ensure starts the RedPacketServer on a background thread and builds the start scene. It then
 * runs frames until the main screen opens. On every call it waits, for at most 900 frames, until
 * the table is idle with a ball waiting. RunUntil is the loop that the other helpers build on.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    // 整个游戏在进程里只启动一次,如 README 的启动:服务器替身、example 的启动场景,直到主界面打开
    internal static class GameStart
    {
        /// <summary>
        /// Path.Combine throws if the variable is unset, which makes this type fail to initialize.
        /// </summary>
        internal static readonly string ServerDataDir = Path.Combine(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH"), "server");

        internal static void Ensure()
        {
            if (null == GameRoot.Instance)
            {
                StartServer();
                Example.Scene.Build();
                RunUntil(() => Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallMain), 1000);
                // 主界面初始化广告 SDK,视频加载要 1 秒
                RunFrames(90);
            }
            // 每个测试从平静的桌面开始:过关动画放完,有等着发射的球,视频已加载
            Game3DModelLocator locator = Singleton<Game3DModelLocator>.Instance;
            RunUntil(() => !locator.isSuccess && null != locator.waitBall && IdiomSDKManager.isVideoReady(), 900);
        }

        // 帧按固定步长走;服务器的回复要真实时间,所以每帧稍等
        internal static void RunUntil(Func<bool> done, int maxFrames)
        {
            // done is checked before each frame, so a condition that is already true costs no
            // frames. Running out of frames raises nothing, so callers assert afterwards.
            for (int frame = 0; frame < maxFrames && !done(); frame++)
            {
                EngineLoop.RunFrame();
                Thread.Sleep(2);
            }
        }

        internal static void RunFrames(int count)
        {
            RunUntil(() => false, count);
        }

        // 点击已打开界面上的一个物体,在下一帧的 Update 里送达,如 example 的 click
        internal static void Click(UIDefine.Name ui, string path)
        {
            Click(Singleton<UIModel>.Instance.GetActiveUI(ui).Transform, path);
        }

        internal static void Click(Transform root, string path)
        {
            // Transform.Find returns null for a wrong path, so a typo fails here with a
            // NullReferenceException.
            GameObject go = root.Find(path).gameObject;
            bool taken = false;
            EngineLoop.Post(() => taken = EventSystem.SimulateClick(go));
            RunFrames(2);
            // The path is the failure message, naming the object that took no click.
            Assert.True(taken, path);
        }

        // 服务器替身,在 AppInfoConfig 的地址上;那里已有一个在听时由它回答
        private static void StartServer()
        {
            Thread server = new Thread(() =>
            {
                try
                {
                    RedPacketServer.Program.Main(new[] { "--data", ServerDataDir });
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
