// Small replacement for StrangeIoC (strange.extensions.mediation.impl), written from the game's callers: views and their mediators.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    /// <summary>Registers with the context of the nearest context view above it at Start: injected, then given its mediator.</summary>
    public class View : MonoBehaviour
    {
        internal Mediator Mediator;

        /// <summary>
        /// Registration happens at Start only, whereas StrangeIoC's View already tries in Awake, so
        /// here a view is not injected until its Start runs; with no context view above it, nothing
        /// happens.
        /// </summary>
        protected virtual void Start()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                MVCSContext context = MVCSContext.Find(t.gameObject);
                if (context != null)
                {
                    context.MediationBinder.Register(this);
                    return;
                }
            }
        }

        protected virtual void OnDestroy()
        {
            // By reference: the mediator on the same GameObject may already read as destroyed.
            if (!ReferenceEquals(Mediator, null))
            {
                Mediator.OnRemove();
                Mediator = null;
            }
        }
    }

    public class Mediator : MonoBehaviour
    {
        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }

    public class MediationBinder
    {
        private readonly InjectionBinder _injectionBinder;
        private readonly Dictionary<Type, Type> _mediatorTypes = new Dictionary<Type, Type>();

        public MediationBinder(InjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
        }

        public MediationBinding Bind<TView>() where TView : View
        {
            return new MediationBinding(_mediatorTypes, typeof(TView));
        }

        internal void Register(View view)
        {
            _injectionBinder.Inject(view);
            if (!_mediatorTypes.TryGetValue(view.GetType(), out Type mediatorType))
            {
                return;
            }
            var mediator = (Mediator)view.gameObject.AddComponent(mediatorType);
            _injectionBinder.Inject(mediator, new Dictionary<Type, object> { { view.GetType(), view } });
            view.Mediator = mediator;
            mediator.OnRegister();
        }
    }

    public class MediationBinding
    {
        private readonly Dictionary<Type, Type> _mediatorTypes;
        private readonly Type _viewType;

        internal MediationBinding(Dictionary<Type, Type> mediatorTypes, Type viewType)
        {
            _mediatorTypes = mediatorTypes;
            _viewType = viewType;
        }

        public MediationBinding To<TMediator>() where TMediator : Mediator
        {
            // A later To replaces the earlier mediator, so each view type gets one mediator,
            // unlike StrangeIoC, whose binding can map several.
            _mediatorTypes[_viewType] = typeof(TMediator);
            return this;
        }
    }
}
