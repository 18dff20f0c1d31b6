using System;
using System.Collections.Generic;
using com.bribevex.Context.Game.Activity;
using com.bribevex.Context.Game.Ball;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    public static class UIDefine
    {
        // 界面名（Configs/UIs/UIConfig.json 中的 Id 为其数值）
        public enum Name
        {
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
            FullScreen = 3,
        }

        // 关闭后在缓存中保留的秒数
        public enum CacheType
        {
            NoCache = 0,
            ShortTime = 60,
            LongTime = 600,
            AlwaysInCache = 86400,
        }

        // 界面名 -> (界面类型, 界面所属Context的根类型)
        private static readonly Dictionary<Name, KeyValuePair<Type, Type>> s_ViewDefines = new Dictionary<Name, KeyValuePair<Type, Type>>
        {
            { Name.MessageBox, Define<MessageBoxUIView, UIRoot>() },
            { Name.MessageBox1, Define<MessageBox1UIView, UIRoot>() },
            { Name.MessageBox2, Define<MessageBox2UIView, UIRoot>() },
            { Name.MessageBox3, Define<MessageBox3UIView, UIRoot>() },
            { Name.MessageTextBox, Define<MessageTextBoxUIView, UIRoot>() },
            { Name.MessageBoxBuy, Define<MessageBoxBuyUIView, UIRoot>() },
            { Name.MessageBoxConnection, Define<MessageBoxConnectionUIView, UIRoot>() },
            { Name.BallMain, Define<BallMainUIView, BallRoot>() },
            { Name.BallEnd, Define<BallEndUIView, BallRoot>() },
            { Name.BallGeXingHua, Define<BallGeXingHuaUIView, BallRoot>() },
            { Name.BallLevelUp, Define<BallLevelUpUIView, BallRoot>() },
            { Name.BallTable, Define<BallTableUIView, BallRoot>() },
            { Name.Turntable, Define<TurntableUIView, BallRoot>() },
            { Name.BallRestart, Define<BallRestartUIView, BallRoot>() },
            { Name.RedPacketTiXianJiLu, Define<RedPacketTiXianJiLuUIView, BallRoot>() },
            { Name.RedPacketTiXian, Define<RedPacketTiXianUIView, BallRoot>() },
            { Name.BallGetSomethingSuccess, Define<BallGetSomethingSuccessUIView, BallRoot>() },
            { Name.BallSetting, Define<BallSettingUIView, BallRoot>() },
            { Name.BallReward, Define<BallRewardUIView, BallRoot>() },
            { Name.ChipMain, Define<ChipMainUIView, ActivityRoot>() },
        };

        /// <summary>
        /// 界面名 -> (界面类型, 界面画布创建在其下的Context根节点)；视图在该Context中注册、创建中介。
        /// 只含Context已经启动的界面
        /// </summary>
        public static Dictionary<Name, KeyValuePair<Type, GameObject>> NameDefineDict
        {
            get
            {
                var roots = new Dictionary<Type, Component>();
                var nameDefineDict = new Dictionary<Name, KeyValuePair<Type, GameObject>>();
                foreach (var viewDefine in s_ViewDefines)
                {
                    Type rootType = viewDefine.Value.Value;
                    Component root;
                    if (!roots.TryGetValue(rootType, out root))
                    {
                        root = UnityEngine.Object.FindObjectOfType(rootType) as Component;
                        roots.Add(rootType, root);
                    }
                    if (null != root)
                    {
                        nameDefineDict.Add(viewDefine.Key, new KeyValuePair<Type, GameObject>(viewDefine.Value.Key, root.gameObject));
                    }
                }
                return nameDefineDict;
            }
        }

        private static KeyValuePair<Type, Type> Define<TView, TRoot>() where TView : UIView where TRoot : MonoBehaviour
        {
            return new KeyValuePair<Type, Type>(typeof(TView), typeof(TRoot));
        }
    }
}
