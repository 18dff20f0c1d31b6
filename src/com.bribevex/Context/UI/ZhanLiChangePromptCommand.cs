/*
 * Turns a before/after combat-power pair into a floating prompt, and a difference of zero shows
 * nothing.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 战力变化的飘字提示
    /// </summary>
    public class ZhanLiChangePromptCommand : UIBaseCommand
    {
        public class CommandParam
        {
            public long OldZhanLi;
            public long NewZhanLi;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            // Example: old 1000 and new 1200 give "战力+200", while a drop to 950 gives "战力-50",
            // with the minus sign coming from the number itself.
            long change = Param.NewZhanLi - Param.OldZhanLi;
            if (0 == change)
            {
                return;
            }
            UISignalManager.ShowPromptSignal.Dispatch("战力" + (change > 0 ? "+" : "") + change);
        }
    }
}
