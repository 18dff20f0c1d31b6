using System;
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    // 一个打开的界面动态特效
    public interface IUIDynamicEffectController
    {
        // 特效还在显示
        bool Active { get; }

        // 显示特效：onInit 收到特效的节点（加载失败时为 null）用来填内容
        void Play(Action<GameObject> onInit);
    }
}
