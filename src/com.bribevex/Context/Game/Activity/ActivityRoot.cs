/*
 * Unity root component that owns the activity context.
 */
using UnityEngine;

namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 启动根
    /// </summary>
    public class ActivityRoot : ContextRoot<ActivityRoot, ActivityContext>
    {
        void Awake()
        {
            // The context is created in Awake, with this component as its view.
            Context = new ActivityContext(this);
        }
    }
}
