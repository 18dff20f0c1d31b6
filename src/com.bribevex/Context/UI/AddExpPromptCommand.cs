/*
 * Turns a positive experience gain into a prompt signal, with the amount appended to a fixed
 * prefix. A gain of zero or less shows nothing.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 获得经验的飘字提示
    /// </summary>
    public class AddExpPromptCommand : UIBaseCommand
    {
        public class CommandParam
        {
            public int AddExp;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            if (Param.AddExp <= 0)
            {
                return;
            }
            UISignalManager.ShowPromptSignal.Dispatch("经验+" + Param.AddExp);
        }
    }
}
