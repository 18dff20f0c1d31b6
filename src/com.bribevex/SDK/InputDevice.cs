/*
 * Persistent singleton that polls Escape each frame and dispatches OnEscapeSignal; on Android the
 * back button reports as Escape.
 */
using com.bribevex.Common;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 输入设备：返回键（Escape）按下时发信号
    /// </summary>
    public class InputDevice : UnitySingletonPersistent<InputDevice>
    {
        public readonly Signal OnEscapeSignal = new Signal();

        private void Update()
        {
            // GetKeyDown is true only on the frame of the press, so each press dispatches once.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OnEscapeSignal.Dispatch();
            }
        }
    }
}
