/*
 * Handles the reward popup's single Ok button. It closes the popup by its UIName and dispatches
 * BallTurnSetGoldSignal through SignalManager.ViewSignalManager. If the BallLevelUp UI is reported
 * active, it also calls Model.ShowNative(-150). Registration fills the map before base.OnRegister,
 * and removal runs base.OnRemove first.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class BallGetSomethingSuccessUIMediator : BallBaseUIMediator
    {
        [Inject]
        public BallGetSomethingSuccessUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new System.Collections.Generic.Dictionary<EventTriggerListener, System.Action>
            {
                { View.Ok, () =>
                    {
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                        SignalManager.ViewSignalManager.BallTurnSetGoldSignal.Dispatch();
                        // The check runs after this popup's close signal has been dispatched.
                        if(Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallLevelUp))
                        {
                            Model.ShowNative(-150);
                        }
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
