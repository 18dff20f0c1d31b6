using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 服务器Id -> 该服务器上的角色信息
    /// </summary>
    [Serializable]
    public class AccountServerDataSerializableDictionary : SerializableDictionary<int, SystemSetting.AccountServerData>
    {
    }
}
