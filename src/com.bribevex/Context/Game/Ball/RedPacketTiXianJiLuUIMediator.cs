/*
 * Mediator for its view: it subscribes OnClick to the view's click signal and maps the view's Quit
 * listener to closing that UI by name. The action dictionary is assigned before base.OnRegister
 * runs. On removal the base runs first, and then the click listener is removed and the dictionary
 * is cleared.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.RedPacket;
using UnityEngine;
using System.Collections.Generic;
using System;
using DG.Tweening;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class RedPacketTiXianJiLuUIMediator: BallBaseUIMediator
    {
	    [Inject]
	    public RedPacketTiXianJiLuUIView View { get; set; }

	    public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            this.ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
            {
	            {View.Quit, () =>
	            {
		            UISignalManager.CloseUISignal.Dispatch(View.UIName);
	            }},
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
