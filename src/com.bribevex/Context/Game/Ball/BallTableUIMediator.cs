/*
 * Connects the table skin screen to its view. Fixed buttons map to back, use, build with gold,
 * page turns of minus or plus one, unlock, and the video action. Each skin button previews its own
 * index. The view's PreviewTable is also subscribed to a shared preview signal, so a dispatch from
 * elsewhere triggers the same preview.
 */
using System.Collections.Generic;
using com.bribevex.Context.UI;
using com.bribevex.Common;
using UnityEngine;
using com.bribevex.SDK;

namespace com.bribevex.Context.Game.Ball
{
    public class BallTableUIMediator : BallBaseUIMediator
    {
        [Inject] public BallTableUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            // Any dispatcher of PreviewTableSignal drives the same preview that the skin buttons
            // use.
            SignalManager.ViewSignalManager.PreviewTableSignal.AddListener(View.PreviewTable);
            ViewEventTriggerActions = new Dictionary<SDK.UI.EventTriggerListener, System.Action>()
            {
                {View.Back, () => {
                    View.Close();
                }},
                {View.Use, () => {
                    View.BackEvent();
                }},
                {View.BtnBuild, () => {
                    View.BuildTableWithGold();
                }},
                {View.Prev, () => {
                    View.FanYe(-1);
                }},
                 {View.Next, () => {
                    View.FanYe(1);
                }},
                 {View.BtnUnlock, () => {
                    View.UnlockNewTable();
                }},
                {View.BtnEarn, () => {
                    View.ShowVideoEvent();
                }},
            };
            // Skin buttons are appended after the fixed entries. Dictionary.Add throws if a skin
            // button is also one of the fixed buttons.
            for (int i = 0; i < View.SkinBtns.Length; i++)
            {
                // The loop counter is copied so each lambda keeps its own index. Capturing i
                // directly would make every button preview SkinBtns.Length.
                int index = i;
                ViewEventTriggerActions.Add(View.SkinBtns[i], () => {
                    
                    View.PreviewTable(index);
                });
            }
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
