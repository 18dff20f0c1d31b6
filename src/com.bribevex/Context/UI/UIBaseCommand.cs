/*
 * An empty abstract base shared by the UI commands; it adds nothing to CommandBase.
 */
namespace com.bribevex.Context.UI
{
	public abstract class UIBaseCommand : CommandBase
	{
	}
}
