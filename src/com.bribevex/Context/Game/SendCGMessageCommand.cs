/*
 * Command run by SendCGMessageSignal. It is given a CommandParam holding the message, a response
 * callback and the IgnoreMinSendMessageInterval and IgnoreReconnect flags.
 */
using System;

namespace com.bribevex.Context.Game
{
    public class SendCGMessageCommand : GameBaseCommand
    {
        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
        }

        public class CommandParam
        {
            public object Message;
            public Action ResponseCallback;
            public bool IgnoreMinSendMessageInterval;
            public bool IgnoreReconnect;
        }
    }
}
