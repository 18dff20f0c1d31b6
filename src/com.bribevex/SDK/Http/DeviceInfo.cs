using com.bribevex.Common;

namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 设备信息（红包管理器持有一份）
    /// </summary>
    public class DeviceInfo : Singleton<DeviceInfo>
    {
    }
}
