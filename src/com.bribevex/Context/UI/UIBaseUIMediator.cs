using com.bribevex.Common;
using UIMediator = strange.extensions.mediation.impl.Mediator;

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
