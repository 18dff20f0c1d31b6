namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// Execute is empty, so running this command has no effect.
    /// </summary>
    public class GuangBoStartCommand : CommandBase
    {
        public override void Execute()
        {
        }
    }
}
