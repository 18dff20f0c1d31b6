/*
 * Base class for the game's contexts. A subclass supplies MapBindings, usually by calling the
 * generic helper, and Start then dispatches the start signal that helper bound. BindUIView also
 * records, in UIDefine's shared dictionary, which context root a view's canvas is created under.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.Context
{
    // 以启动信号驱动的Context:Start时映射绑定并派发启动信号,启动命令只执行一次
    public abstract class SignalMVCSContext<TStartSignal> : MVCSContext where TStartSignal : Signal, new()
    {
        protected SignalMVCSContext(MonoBehaviour view) : base(view)
        {
        }

        public override IContext Start()
        {
            // base.Start must run first, because it runs MapBindings; the start signal can only be
            // resolved from the injection binder after that.
            IContext context = base.Start();
            InjectionBinder.GetInstance<TStartSignal>().Dispatch();
            LogManager.Log(GetType().Name, " started");
            return context;
        }

        protected abstract override void MapBindings();

        // 绑定信号管理器、模型(跨Context)以及启动信号->启动命令
        protected void MapBindings<TSignalManager, TModel, TStartCommand>(TSignalManager signalManager, TModel model) where TStartCommand : Command
        {
            InjectionBinder.Bind<TSignalManager>().ToValue(signalManager).ToSingleton().CrossContext();
            InjectionBinder.Bind<TModel>().ToValue(model).ToSingleton().CrossContext();

            TStartSignal startSignal = new TStartSignal();
            // Unlike the manager and the model, the start signal is not cross-context, so
            // dispatching it runs only this context's start command.
            InjectionBinder.Bind<TStartSignal>().ToValue(startSignal).ToSingleton();
            CommandBinder.Bind(startSignal).To<TStartCommand>().Once();
        }

        protected void BindUIView<TView, TMediator>() where TView : View where TMediator : Mediator
        {
            MediationBinder.Bind<TView>().To<TMediator>();

            // 界面名为视图类名去掉"UIView"，界面创建在本Context的根节点下，视图才会在本Context注册
            UIDefine.Name uiName;
            // For example, BallMainUIView becomes BallMain. A type name that matches no enum value
            // is skipped and gets no entry. Because the indexer assigns, a later binding for the
            // same name replaces an earlier one.
            if (Enum.TryParse(typeof(TView).Name.Replace("UIView", string.Empty), out uiName))
            {
                UIDefine.NameDefineDict[uiName] = new KeyValuePair<Type, GameObject>(typeof(TView), ContextView);
            }
        }
    }
}
