// Small replacement for StrangeIoC (strange.extensions.context.api/.impl), written from the game's callers: contexts on a context view.
using System.Runtime.CompilerServices;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
    public interface IContext
    {
    }

    public enum ContextKeys
    {
        CONTEXT_VIEW,
    }
}

namespace strange.extensions.context.impl
{
    /// <summary>
    /// A context on a MonoBehaviour (its context view). The constructor binds the view's GameObject under
    /// ContextKeys.CONTEXT_VIEW and the InjectionBinder itself, registers the context for the Views below it, then calls Start().
    /// </summary>
    public class MVCSContext : IContext
    {
        private static readonly ConditionalWeakTable<GameObject, MVCSContext> s_Contexts = new ConditionalWeakTable<GameObject, MVCSContext>();

        public MVCSContext(MonoBehaviour view)
        {
            ContextView = view.gameObject;
            InjectionBinder = new InjectionBinder();
            CommandBinder = new CommandBinder(InjectionBinder);
            MediationBinder = new MediationBinder(InjectionBinder);
            InjectionBinder.Bind<GameObject>().ToValue(view.gameObject).ToName(ContextKeys.CONTEXT_VIEW);
            InjectionBinder.Bind<InjectionBinder>().ToValue(InjectionBinder);
            s_Contexts.AddOrUpdate(view.gameObject, this);
            Start();
        }

        public GameObject ContextView { get; }

        public InjectionBinder InjectionBinder { get; }

        public CommandBinder CommandBinder { get; }

        public MediationBinder MediationBinder { get; }

        /// <summary>
        /// Only MapBindings runs in this stub; StrangeIoC's Start also runs postBindings and, with
        /// auto-startup, Launch.
        /// </summary>
        public virtual IContext Start()
        {
            MapBindings();
            return this;
        }

        protected virtual void MapBindings()
        {
        }

        internal static MVCSContext Find(GameObject contextView)
        {
            return s_Contexts.TryGetValue(contextView, out MVCSContext context) ? context : null;
        }
    }
}
