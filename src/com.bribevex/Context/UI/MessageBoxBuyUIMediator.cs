/*
 * Mediator for the purchase box: it forwards view clicks to OnClick and maps the Quit node to
 * dispatching CloseUISignal for this view's UIName, with no audio, clearing the map on removal.
 */
namespace com.bribevex.Context.UI
{
    using SDK.UI;
    using UnityEngine;

    public class MessageBoxBuyUIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBoxBuyUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new()
            {
                { View.Quit, () => UISignalManager.CloseUISignal.Dispatch(View.UIName) },
            };

            base.OnRegister();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);

            ViewEventTriggerActions = null;
        }
    }
}
