using System;

namespace com.bribevex.Context.Game.Activity.ActivityInfo
{
    /// <summary>
    /// 任务数据（活动服务器消息中的字段，客户端未读取其内容）
    /// </summary>
    [Serializable]
    public class TaskData
    {
    }
}
