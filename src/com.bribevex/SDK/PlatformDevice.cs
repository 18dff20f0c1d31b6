using System;
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 平台设备：平台名、设备唯一Id、退出应用
    /// </summary>
    public class PlatformDevice : UnitySingletonPersistent<PlatformDevice>
    {
        private const string UdidKey = "Udid";

        public string Platform
        {
            get
            {
#if UNITY_ANDROID
                return "android";
#elif UNITY_IOS
                return "ios";
#else
                return "pc";
#endif
            }
        }

        // 第一次取时生成并保存，之后不变
        public string Udid
        {
            get
            {
                string udid = PlayerPrefs.GetString(UdidKey, string.Empty);
                if (string.IsNullOrEmpty(udid))
                {
                    udid = Guid.NewGuid().ToString("N");
                    PlayerPrefs.SetString(UdidKey, udid);
                    PlayerPrefs.Save();
                }
                return udid;
            }
        }

        public void QuitApp()
        {
            LogManager.Log("QuitApp");
            Application.Quit();
        }
    }
}
