using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// JSON 数据基类：配置和存档用 JsonUtility 读写
    /// </summary>
    [Serializable]
    public class JsonData
    {
    }
}
