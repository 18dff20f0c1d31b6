/*
 * Connects the level-up panel's buttons to its view. ContinueGame calls ContinueEvent, and Gift0,
 * Gift1 and Gift2 call GiftEvent with slots 0, 1 and 2. OnRegister subscribes OnClick and fills
 * the map before base.OnRegister. OnRemove runs the base teardown first, then unsubscribes and
 * clears both ViewEventTriggerActions and ArrayViewEventTriggerActions.
 */
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class BallLevelUpUIMediator : BallBaseUIMediator
    {
        [Inject]
        public BallLevelUpUIView View { get; set; }

        public override void OnRegister()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1496))
            {
                IFix.WrappersManagerImpl.GetPatch(1496).__Gen_Wrap_1(this);
            }
            else
            {
                View.OnClickSignal.AddListener(OnClick);
                ViewEventTriggerActions = new System.Collections.Generic.Dictionary<EventTriggerListener, System.Action>
                {
                    {
                        View.ContinueGame, () =>
                        {
                            View.ContinueEvent();
                        }
                    },
                    {
                        View.Gift0, () =>
                        {
                            // Each gift button passes a fixed slot index, so GiftEvent learns the
                            // slot without looking up the button.
                            View.GiftEvent(0);
                        }
                    },
                    {
                        View.Gift1, () =>
                        {
                            View.GiftEvent(1);
                        }
                    },
                    {
                        View.Gift2, () =>
                        {
                            View.GiftEvent(2);
                        }
                    },
                };
                base.OnRegister();
            }
        }

        public override void OnRemove()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1512))
            {
                IFix.WrappersManagerImpl.GetPatch(1512).__Gen_Wrap_1(this);
            }
            else
            {
                base.OnRemove();
                View.OnClickSignal.RemoveListener(OnClick);
                ViewEventTriggerActions = null;
                // Cleared here even though this OnRegister does not assign it.
                ArrayViewEventTriggerActions = null;
            }
        }
    }
}
