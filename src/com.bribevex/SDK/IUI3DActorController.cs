using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 显示在UI里的3D演员
    /// </summary>
    public interface IUI3DActorController : IActorController
    {
        // 模型的变换（实例化之前为空）
        Transform Transform { get; }

        // 演员脚下的地板
        Transform UIFloor { get; set; }
    }
}
