/*
 * Execute is empty, so running this command has no effect.
 */
namespace com.bribevex.Context.UI
{
	public class OpenFormerUICommand : UIBaseCommand
	{
		public override void Execute()
		{
		}
	}
}
