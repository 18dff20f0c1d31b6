/*
 * Abstract base giving UI views an injected UISignalManager.
 */
namespace com.bribevex.Context.UI
{
    public abstract class UIBaseUIView : UIView
    {
        [Inject]
        public UISignalManager SignalManager { get; set; }
    }
}
