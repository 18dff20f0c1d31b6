/*
 * Binds a message box view's two buttons so that each one runs the caller-supplied action, if
 * there is one, and then closes the box by dispatching its UI name on the close signal.
 * Registration wires the click signal and the button map before the base registration runs.
 * Removal undoes both after the base removal.
 */
#pragma warning disable 1591

namespace com.bribevex.Context.UI
{
	using com.bribevex.SDK;
	using com.bribevex.SDK.UI;
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	

	

	

	

	
	#region UI Components

	

	

	

	

	#endregion

	public class MessageBoxUIMediator : UIBaseUIMediator
	{
		[Inject]
		public MessageBoxUIView View { get; set; }
		

		public override void OnRegister()
		{
			this.View.OnClickSignal.AddListener(OnClick);

			// Assigned before base.OnRegister so the map already exists when the base registration
			// runs.
			this.ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
			{
				{ View.LeftButton, () => {
                	if (View.LeftButtonClickAction != null)
						View.LeftButtonClickAction();
						
					UISignalManager.CloseUISignal.Dispatch(View.UIName);
				        } },
				{ View.RightButton, () =>{
					if (View.RightButtonClickAction != null)
						View.RightButtonClickAction();
						
					UISignalManager.CloseUISignal.Dispatch(View.UIName);
				        } },
				

				
			};

			base.OnRegister();
		}

		public override void OnRemove()
		{
			base.OnRemove();
			View.OnClickSignal.RemoveListener(OnClick);
			

			this.ViewEventTriggerActions = null;
			
		}
		

	}
}
