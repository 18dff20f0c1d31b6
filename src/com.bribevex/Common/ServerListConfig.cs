/*
 * JSON-backed server list with an ID membership test and a getter for the first entry, which
 * returns null on an empty list. ServerList must be non-null before either call.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应serverlist.json：服务器列表
    /// </summary>
    [Serializable]
    public class ServerListConfig
        : JsonData
    {
        [Serializable]
        public class ServerInfo
        {
            public int Id;
        }

        public List<ServerInfo> ServerList;

        public bool ExistId(int id)
        {
            return ServerList.Exists(info => info.Id == id);
        }

        public ServerInfo GetFirstServer()
        {
            return ServerList.Count > 0 ? ServerList[0] : null;
        }
    }
}
