/*
 * Wires the reward popup's buttons to view actions. The close button plays a click sound and takes
 * the base reward. The Ok button hands off to the view's video flow. Listeners and the action map
 * are set up before base registration and cleared after base removal.
 */
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Ball
{
    public class BallRewardUIMediator : BallBaseUIMediator
    {
        [Inject] public BallRewardUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            ViewEventTriggerActions = new Dictionary<SDK.UI.EventTriggerListener, System.Action>()
            {
               {View.Quit, () => {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        // Closing still grants the reward with multiplier 1, so the base amount is
                        // always given on this path.
                        View.GetJiangLi(1);
                } },
                {View.Ok, () => {
                        View.ShowVideoEvent();
                } },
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
