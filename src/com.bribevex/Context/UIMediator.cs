/*
 * Base mediator that sends a clicked EventTriggerListener to the action registered for it. That
 * action is either a single action or an indexed action shared by an array of listeners. Neither
 * dictionary is set here; derived classes fill them.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using strange.extensions.mediation.impl;

namespace com.bribevex.Context
{
    // 界面中介:按钮点击(经View的OnClickSignal)分发到对应的动作
    public abstract class UIMediator : Mediator
    {
        protected Dictionary<EventTriggerListener, Action> ViewEventTriggerActions;
        protected Dictionary<EventTriggerListener[], Action<int>> ArrayViewEventTriggerActions;

        public UISignalManager UISignalManager
        {
            get { return Singleton<UISignalManager>.Instance; }
        }

        protected void OnClick(EventTriggerListener listener)
        {
            Action action;
            // Single-listener entries are checked first and win if a listener also sits in an
            // array. Either dictionary may be null.
            if (null != ViewEventTriggerActions && ViewEventTriggerActions.TryGetValue(listener, out action))
            {
                action();
                return;
            }
            if (null == ArrayViewEventTriggerActions)
            {
                return;
            }
            // Arrays are searched in dictionary order, and the first one holding the listener gets
            // the call; a listener at index 2 calls its action with 2.
            foreach (var pair in ArrayViewEventTriggerActions)
            {
                int index = Array.IndexOf(pair.Key, listener);
                if (index >= 0)
                {
                    pair.Value(index);
                    return;
                }
            }
        }
    }
}
