/*
 * Abstract bases for ball commands: injection gives every subclass the ball model, the ball signal
 * manager and the service, and the message variant also receives the injected message content.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Ball
{
    public abstract class BallBaseCommand : CommandBase
    {
        [Inject]
        public BallModel Model { get; set; }

        [Inject]
        public BallSignalManager SignalManager { get; set; }

        [Inject]
        public IGSService Service { get; set;}
    }

    public abstract class BallBaseMessageHandleCommand : BallBaseCommand, IMessageHandleCommand
    {
        [Inject]
        public object MessageContent { get; set; }
    }
}
