/*
 * Defines the client-to-server request messages. A base class shows a wait indicator while a
 * request is outstanding, and a subclass posts the message as JSON to the commonTool endpoint.
 * Three phone requests fill and sign their fields in the constructor. Each concrete request sets
 * path, which names the action in the URL, then computes an MD5 sign over package, level, id,
 * timestamp and key. Callers construct a request and then call SendMessage, as ChipHandleMessage
 * does.
 */
using com.bribevex.SDK.RedPacket;
using DataPacker;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>Class CGBase.客户端 CGBase。</summary>
    public class CGBase
    {
        public virtual void SendMessage(int timeout = 5000)
        {
            if (RedPacketManager.Instance.isOpenLog)
            {
                // JsonUtility serializes only the public fields, such as redPackId and sign;
                // protected path, url and Md5Key never appear in the logged or sent JSON.
                Debug.Log("向服务器发送" + path + " " + JsonUtility.ToJson(this));
            }

            // The raycast blocker goes up on every send; if it is still up 1.5 seconds later, the
            // wait-for-server indicator is shown as well, so whatever clears UIBlockRaycastShow
            // within that window keeps the indicator hidden.
            Singleton<Context.UI.UIModel>.Instance.UIBlockRaycastShow = true;
            ManagerMediator.TaskQueueManager.DelayAction(delegate
            {
                if (Singleton<Context.UI.UIModel>.Instance.UIBlockRaycastShow)
                {
                    Singleton<Context.UI.UIModel>.Instance.IsShowWaitServerResponse = true;
                }
            }, 1.5f);
        }

        /// <summary>服务器地址</summary>
        protected string url = "http://203.0.113.10:8200/";

        /// <summary>签名密钥</summary>
        protected string Md5Key = "YOUR_MD5_KEY";

        /// <summary>消息路径</summary>
        protected string path;
    }

    /// <summary>Class CGCommonToolBase.客户端 CGCommonToolBase。</summary>
    public class CGCommonToolBase : CGBase
    {
        public override void SendMessage(int timeout = 5000)
        {
            // The base call runs first so the blocker and the delayed indicator are armed before
            // the request leaves.
            base.SendMessage(timeout);

            // The URL is RedPacketManager.Instance.url followed by commonTool.htm?action= and
            // path, e.g. ...action=PHONE_INIT. The body is the UTF-8 JSON of this object, and
            // timeout defaults to 5000.
            com.bribevex.SDK.Http.NetworkManager.SendMessage(RedPacketManager.Instance.url + "commonTool.htm?action=" + path, this.path, System.Text.Encoding.UTF8.GetBytes(JsonUtility.ToJson(this)), timeout);
        }
    }

    /// <summary>Class CGPhoneInit.客户端 CGPhoneInit。</summary>
    public class CGPhoneInit : CGCommonToolBase
    {
        public CGPhoneInit(int _level)
        {
            this.path = "PHONE_INIT";
            this.redPackId = RedPacketManager.Instance.playerId;
            this.gamePackage = Application.identifier;
            this.level = _level;
            // The timestamp is taken at construction, so a message built now and sent later
            // carries its build time in both timestamp and sign.
            this.timestamp = MessageManager.GetTimeStamp();
            // Order matters: gamePackage, level as decimal text (e.g. 12 becomes "12"), redPackId,
            // timestamp, then Md5Key. Any reordering produces a different sign.
            var source = gamePackage + level + redPackId + timestamp + Md5Key;
            this.sign = MessageManager.GetMd5Sign(source);
        }

        /// <summary>红包Id</summary>
        public string redPackId;

        /// <summary>游戏包名</summary>
        public string gamePackage;

        /// <summary>玩家等级</summary>
        public int level;

        /// <summary>时间戳</summary>
        public long timestamp;

        /// <summary>签名</summary>
        public string sign;
    }

    /// <summary>Class CGPhoneSign.客户端 CGPhoneSign。</summary>
    public class CGPhoneSign : CGCommonToolBase
    {
        public CGPhoneSign(int _level)
        {
            this.path = "PHONE_SIGN";
            this.redPackId = RedPacketManager.Instance.playerId;
            this.gamePackage = Application.identifier;
            this.level = _level;
            this.timestamp = MessageManager.GetTimeStamp();
            var source = gamePackage + level + redPackId + timestamp + Md5Key;
            // Same field order and key as the CGPhoneInit signature.
            this.sign = MessageManager.GetMd5Sign(source);
        }

        /// <summary>红包Id</summary>
        public string redPackId;

        /// <summary>游戏包名</summary>
        public string gamePackage;

        /// <summary>玩家等级</summary>
        public int level;

        /// <summary>时间戳</summary>
        public long timestamp;

        /// <summary>签名</summary>
        public string sign;
    }

    /// <summary>Class CGPhoneDraw.客户端 CGPhoneDraw。</summary>
    public class CGPhoneDraw : CGCommonToolBase
    {
        public CGPhoneDraw(int _level)
        {
            this.path = "PHONE_DRAW";
            this.redPackId = RedPacketManager.Instance.playerId;
            this.gamePackage = Application.identifier;
            this.level = _level;
            this.timestamp = MessageManager.GetTimeStamp();
            var source = gamePackage + level + redPackId + timestamp + Md5Key;
            // Same field order and key as the CGPhoneInit signature.
            this.sign = MessageManager.GetMd5Sign(source);
        }

        /// <summary>红包Id</summary>
        public string redPackId;

        /// <summary>游戏包名</summary>
        public string gamePackage;

        /// <summary>玩家等级</summary>
        public int level;

        /// <summary>时间戳</summary>
        public long timestamp;

        /// <summary>签名</summary>
        public string sign;
    }
}
