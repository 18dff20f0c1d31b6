/*
 * Opens the QiPao dynamic effect under the injected Parent. When Play hands back the effect's
 * GameObject, the injected Content is written into the first Text component found on it or its
 * children.
 */
using System;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.UI
{
    public class QiPaoCommand : UIBaseCommand
    {
        [Inject]
        public String Content { get; set; }
        [Inject]
        public Transform Parent { get; set; }
        

        public override void Execute()
        {
            ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.QiPao, Parent).Play(
                (GameObject viewGameObject) =>
                {
                    // A null object, or a view with no Text, ends the callback without setting any
                    // text.
                    if (null == viewGameObject)
                    {
                        return;
                    }
                    Text text = viewGameObject.GetComponentInChildren<Text>();
                    if (null == text)
                    {
                        return;
                    }
                    text.text = Content;
                });
        }
    }
}
