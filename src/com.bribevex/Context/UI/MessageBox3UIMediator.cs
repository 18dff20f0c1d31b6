/*
 * Mediator for the one-button box: besides forwarding view clicks to OnClick, it gives the view's
 * Cancel node its own close behaviour, and clears that mapping when removed.
 */
using UnityEngine.EventSystems;

namespace com.bribevex.Context.UI
{
    using Common;
    using SDK.UI;

    public class MessageBox3UIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBox3UIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            // Cancel plays the Close audio and dispatches CloseUISignal with this view's UIName.
            // The map is built before base.OnRegister runs, and OnRemove nulls it again after
            // base.OnRemove.
            ViewEventTriggerActions = new()
            {
                { View.Cancel, () =>
                                {
                                    ManagerMediator.AudioManager.PlayAudio(AudioId.Close);
                                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                                } 
                },
                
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
