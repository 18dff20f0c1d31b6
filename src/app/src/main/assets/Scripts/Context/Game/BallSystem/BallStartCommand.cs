using com.bribevex.Common;

namespace com.bribevex.Context.Game.Ball
{
    public class BallStartCommand : CommandBase
    {
        public override void Execute()
        {
        }
    }
}
