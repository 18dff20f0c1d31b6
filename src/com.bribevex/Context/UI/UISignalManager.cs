/*
 * Holds the UI layer's signals in one singleton and wires them up in UIContext. MapBindings
 * registers the singleton signal manager and model with the start command, binds each signal to
 * the command that runs when it is dispatched, and maps the message-box views to their mediators.
 * UIRoot creates this context in Awake.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.Context.Game.UI;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// Serves only as the start-signal type for UIContext.
    /// </summary>
    public class UIStartSignal : Signal
    {
    }

    public class UISignalManager : Singleton<UISignalManager>
    {
        /// <summary>
        /// These fields are readonly, so the instances bound in MapBindings cannot be replaced;
        /// dispatching OpenUISignal with a CommandParam, for example, runs OpenUICommand.
        /// </summary>
        public readonly Signal<OpenUICommand.CommandParam> OpenUISignal = new Signal<OpenUICommand.CommandParam>();
        public readonly Signal<UIDefine.Name> BackOpenFormerUIsSignal = new Signal<UIDefine.Name>();
        public readonly Signal<UIDefine.Name> CloseUISignal = new Signal<UIDefine.Name>();
        public readonly Signal<UIDefine.Name> CloseUIAndPromptSignal = new Signal<UIDefine.Name>();
        public readonly Signal CloseAllUIBeforeChangeSceneSignal = new Signal();
        public readonly Signal<bool> ShowHideAllUISignal = new Signal<bool>();
        public readonly Signal<string> ShowPromptSignal = new Signal<string>();
        /// <summary>
        /// Carries a string and a Transform to QiPaoCommand.
        /// </summary>
        public readonly Signal<string, Transform> QiPaoSignal = new Signal<string, Transform>();
        
        public readonly Signal<OpenMessageBoxCommand.CommandParam> OpenMessageBoxSignal = new Signal<OpenMessageBoxCommand.CommandParam>();

        public readonly Signal ReturnToMainUISignal = new Signal();
        
        public readonly Signal<IUI3DActorController> ShowUI3DActorSignal = new Signal<IUI3DActorController>();
        public readonly Signal<IUI3DActorController> HideUI3DActorSignal = new Signal<IUI3DActorController>();

        /// <summary>
        /// Carries a show flag and a SpriteId to ShowOrHideSceneBackgroundCommand.
        /// </summary>
        public readonly Signal<bool, SpriteId> ShowOrHideSceneBackgroundSignal = new Signal<bool, SpriteId>();
        
        public readonly Signal<AddExpPromptCommand.CommandParam> AddExpPromptSignal = new Signal<AddExpPromptCommand.CommandParam>();
        public readonly Signal<ZhanLiChangePromptCommand.CommandParam> ZhanLiChangePromptSignal = new Signal<ZhanLiChangePromptCommand.CommandParam>();

    }

    public class UIContext : SignalMVCSContext<UIStartSignal>
    {
        public UIContext(MonoBehaviour view) : base(view)
        {
        }
        
        protected override void MapBindings()
        {
            // Passes the same singleton instances whose signals are bound below, so callers
            // holding UISignalManager.Instance dispatch the bound signals.
            MapBindings<UISignalManager, UIModel, UIStartCommand>(UISignalManager.Instance, UIModel.Instance);

            // Each StrangeIoC Bind(...).To<...>() makes every dispatch of that signal execute the
            // command, with the signal's arguments available to it by injection.
            CommandBinder.Bind(UISignalManager.Instance.OpenUISignal).To<OpenUICommand>();

            CommandBinder.Bind(UISignalManager.Instance.BackOpenFormerUIsSignal).To<BackOpenFormerUIsCommand>();

            CommandBinder.Bind(UISignalManager.Instance.CloseUISignal).To<CloseUICommand>();
            
            CommandBinder.Bind(UISignalManager.Instance.CloseUIAndPromptSignal).To<CloseUIAndPromptCommand>();

            // Takes no payload, unlike the close signals above that are keyed by UIDefine.Name.
            CommandBinder.Bind(UISignalManager.Instance.CloseAllUIBeforeChangeSceneSignal).To<CloseAllUIBeforeChangeSceneCommand>();
   
            CommandBinder.Bind(UISignalManager.Instance.ShowPromptSignal).To<ShowPromptCommand>();

            CommandBinder.Bind(UISignalManager.Instance.ShowHideAllUISignal).To<ShowHideAllUICommand>();
            CommandBinder.Bind(UISignalManager.Instance.QiPaoSignal).To<QiPaoCommand>();
            CommandBinder.Bind(UISignalManager.Instance.OpenMessageBoxSignal).To<OpenMessageBoxCommand>();
            CommandBinder.Bind(UISignalManager.Instance.ReturnToMainUISignal).To<ReturnToMainUICommand>();
            CommandBinder.Bind(UISignalManager.Instance.ShowUI3DActorSignal).To<ShowUI3DActorCommand>();
            CommandBinder.Bind(UISignalManager.Instance.HideUI3DActorSignal).To<HideUI3DActorCommand>();
            CommandBinder.Bind(UISignalManager.Instance.AddExpPromptSignal).To<AddExpPromptCommand>();
            CommandBinder.Bind(UISignalManager.Instance.ZhanLiChangePromptSignal).To<ZhanLiChangePromptCommand>();
            CommandBinder.Bind(UISignalManager.Instance.ShowOrHideSceneBackgroundSignal).To<ShowOrHideSceneBackgroundCommand>();

            // View注册
            BindUIView<MessageBoxUIView, MessageBoxUIMediator>();
            // Every view bound here is a message-box variant, each paired with its own mediator
            // type.
            BindUIView<MessageBox1UIView, MessageBox1UIMediator>();
            BindUIView<MessageBox2UIView, MessageBox2UIMediator>();
            BindUIView<MessageBox3UIView, MessageBox3UIMediator>();
            BindUIView<MessageTextBoxUIView, MessageTextBoxUIMediator>();
            BindUIView<MessageBoxBuyUIView, MessageBoxBuyUIMediator>();
            BindUIView<MessageBoxConnectionUIView, MessageBoxConnectionUIMediator>();
        }
    }
}
