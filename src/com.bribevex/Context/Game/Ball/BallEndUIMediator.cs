/*
 * Hooks the end-of-game view's Restart and RestartVideo buttons to the view's RestartEvent and
 * RestartVideoEvent. OnRegister subscribes OnClick and builds the button map before calling
 * base.OnRegister. OnRemove calls the base teardown first, then unsubscribes and drops the map.
 */
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
	public class BallEndUIMediator : BallBaseUIMediator
	{
		[Inject]
		public BallEndUIView View { get; set; }

		public override void OnRegister()
		{
			// If IsPatched reports a patch for this id, the patch's wrapper runs in place of the
			// body below.
			if (IFix.WrappersManagerImpl.IsPatched(1452))
			{
				IFix.WrappersManagerImpl.GetPatch(1452).__Gen_Wrap_1(this);
			}
			else
			{
				View.OnClickSignal.AddListener(OnClick);
				ViewEventTriggerActions = new System.Collections.Generic.Dictionary<EventTriggerListener, System.Action>
				{
					{ View.Restart, () => { View.RestartEvent(); } },
					{ View.RestartVideo, () => { View.RestartVideoEvent(); } },
				};
				base.OnRegister();
			}
		}

		public override void OnRemove()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1462))
			{
				IFix.WrappersManagerImpl.GetPatch(1462).__Gen_Wrap_1(this);
			}
			else
			{
				base.OnRemove();
				View.OnClickSignal.RemoveListener(OnClick);
				ViewEventTriggerActions = null;
			}
		}
	}
}
