using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 客户端调试组件：挂在GameRoot上
    /// </summary>
    public class ClientDebug : MonoBehaviour
    {
    }
}
