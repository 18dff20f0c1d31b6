namespace com.bribevex.Common
{
    /// <summary>
    /// 中心服的每日刷新：同样按服务器时间的零点
    /// </summary>
    public class CentreServerDailyRefreshTimeManager : DailyRefreshTimeManager
    {
    }
}
