/*
 * One reply as NetworkManager queues it. MessageManager looks up Type and decodes Payload as UTF-8
 * text.
 */
namespace com.bribevex.SDK.Http
{
    /// <summary>
    /// 服务器的一条回复：Type 为发送时的消息类型（请求的 action），Payload 为回复正文
    /// </summary>
    public class Message
    {
        public string Type;
        public byte[] Payload;

        public Message(string type, byte[] payload)
        {
            Type = type;
            Payload = payload;
        }
    }
}
