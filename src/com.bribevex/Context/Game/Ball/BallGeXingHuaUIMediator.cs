/*
 * Maps the customization panel's six buttons to view actions. Quit plays the button sound,
 * restarts the model's red-package check timer and closes the panel by its UIName. Left and Right
 * page between tabs, the two coin buttons buy a random item, and the video button starts the
 * rewarded video. Registration subscribes OnClick and fills the map before base.OnRegister;
 * removal calls base.OnRemove first, then clears both.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class BallGeXingHuaUIMediator : BallBaseUIMediator
    {
        [Inject]
        public BallGeXingHuaUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new System.Collections.Generic.Dictionary<EventTriggerListener, System.Action>
            {
                {
                    View.Quit,
                    () =>
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        Model.RestartCheckRedPackageTime();
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }
                },
                {
                    View.Left,
                    () => { View.FastBrowes(false); }
                },
                {
                    View.Right,
                    () => { View.FastBrowes(true); }
                },
                {
                    View.BallCoinButton,
                    () => { View.CostCoinToBall(); }
                },
                {
                    View.TableCoinButton,
                    () => { View.CostCoinToTableIcon(); }
                },
                {
                    View.VideoButton,
                    () => { View.ShowVideoEvent(); }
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
