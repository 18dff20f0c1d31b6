/*
 * Command mapped to activity start; Execute is empty.
 */
namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 活动界面打开命令
    /// </summary>
    public class ActivityStartCommand : CommandBase
    {
        public override void Execute()
        {
        }
    }
}
