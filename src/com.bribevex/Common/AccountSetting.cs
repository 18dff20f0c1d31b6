/*
 * Serializable JsonData record holding the last password, last channel and SDK data.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 账号存档：以账号名为键保存
    /// </summary>
    [Serializable]
    public class AccountSetting : JsonData
    {
        public string LastPassword;
        public string LastChannel;
        public SDKData SDKData;
    }
}
