/*
 * Abstract base giving UI mediators injected UIModel and UISignalManager properties.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    public abstract class UIBaseUIMediator : UIMediator
    {
        [Inject]
        public UIModel Model { get; set; }
        
        [Inject]
        public UISignalManager SignalManager { get; set; }
    }
}
