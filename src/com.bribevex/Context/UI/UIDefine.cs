/*
 * Central UI constants: names whose numeric values are config ids, open types that drive the
 * stacking in OpenUICommand, cache lifetimes in seconds, and a shared name-to-view-type map filled
 * when views are bound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    public static class UIDefine
    {
        // 界面名（Configs/UIs/UIConfig.json 中的 Id 为其数值）
        public enum Name
        {
            /// <summary>
            /// Zero is Invalid, which is also the default value of an unassigned Name field.
            /// </summary>
            Invalid = 0,
            SceneLoading = 1,
            Login = 2,
            CreateHuman = 3,

            // 消息框
            MessageBox = 10,
            MessageBox1 = 11,
            MessageBox2 = 12,
            MessageBox3 = 13,
            MessageTextBox = 14,
            MessageBoxBuy = 15,
            MessageBoxConnection = 16,

            // 弹球
            BallMain = 20,
            BallEnd = 21,
            BallGeXingHua = 22,
            BallLevelUp = 23,
            BallTable = 24,
            Turntable = 25,
            BallRestart = 26,
            RedPacketTiXianJiLu = 27,
            RedPacketTiXian = 28,
            BallGetSomethingSuccess = 29,
            BallSetting = 30,
            BallReward = 31,

            // 活动
            ChipMain = 40,
        }

        // 打开方式：全屏界面（Normal/ScreenShot）会隐藏上一个全屏界面，弹出界面（PopUp）叠在当前全屏界面上
        public enum OpenType
        {
            Normal = 0,
            PopUp = 1,
            ScreenShot = 2,
            /// <summary>
            /// FullScreen takes neither stacking branch in OpenUICommand, so it is only added to
            /// the active list.
            /// </summary>
            FullScreen = 3,
        }

        // 关闭后在缓存中保留的秒数
        public enum CacheType
        {
            NoCache = 0,
            ShortTime = 60,
            LongTime = 600,
            /// <summary>
            /// In seconds: 60 is one minute, 600 is ten minutes and 86400 is one day.
            /// </summary>
            AlwaysInCache = 86400,
        }

        // 界面名 -> (界面类型, 界面画布创建在其下的Context根节点)；由各Context的BindUIView填写，视图在该Context中注册、创建中介
        public static readonly Dictionary<Name, KeyValuePair<Type, GameObject>> NameDefineDict = new Dictionary<Name, KeyValuePair<Type, GameObject>>();
    }
}
