/*
 * Message handler contract holding the message content as an untyped object.
 */
namespace com.bribevex.Context
{
	// 消息处理器接口
	public interface IMessageHandleCommand
	{
		object MessageContent { get; set; }
	}
}
