/*
 * Holds the channel id and third-party registration settings (a key, a game id and a server id)
 * filled from the config data; it has no logic.
 */
using System;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应ChannelConfig.xml
    /// </summary> 
    [Serializable]
    public class ChannelConfig
        :JsonData
    {

        public int ChannelID;

        public string FeiDouThirdRegF;

        public int FeiDouThirdRegGameId;

        public int FeiDouThirdRegServerId;

        public string FeiDouThirdRegKey;

    }    
}
