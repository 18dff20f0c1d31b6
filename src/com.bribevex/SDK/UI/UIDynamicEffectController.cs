/*
 * Wraps one spawned effect object and its lifetime. Play schedules the object's destruction after
 * the given seconds, then hands the object to onInit for setup. Active is true only while the
 * object exists and is active in the hierarchy.
 */
using System;
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 界面动态特效的实例：Play 后显示 lifeTime 秒再销毁
    /// </summary>
    public class UIDynamicEffectController : IUIDynamicEffectController
    {
        private readonly float _lifeTime;

        public GameObject View { get; private set; }

        public UIDynamicEffectController(GameObject view, float lifeTime)
        {
            View = view;
            _lifeTime = lifeTime;
        }

        public bool Active
        {
            get { return null != View && View.activeInHierarchy; }
        }

        public void Play(Action<GameObject> onInit)
        {
            if (null != View)
            {
                UnityEngine.Object.Destroy(View, _lifeTime);
            }
            // Runs even when View is null, so onInit must cope with a null object; onInit itself
            // must not be null.
            onInit(View);
        }
    }
}
