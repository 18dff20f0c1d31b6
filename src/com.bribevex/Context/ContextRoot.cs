/*
 * Generic MonoBehaviour base for a context's root object, exposing a static instance of the
 * derived type and the context it owns. Nothing here assigns s_Instance, so Instance stays null
 * until a derived type sets it.
 */
using strange.extensions.context.api;
using UnityEngine;

namespace com.bribevex.Context
{
    // Context的根节点(ContextView),每个Context一个
    public abstract class ContextRoot<TRoot, TContext> : MonoBehaviour
        where TRoot : ContextRoot<TRoot, TContext>
        where TContext : IContext
    {
        protected static TRoot s_Instance;

        public static TRoot Instance
        {
            get { return s_Instance; }
        }

        public TContext Context { get; set; }

        protected virtual void OnDestroy()
        {
        }
    }
}
