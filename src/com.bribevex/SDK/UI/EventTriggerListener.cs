/*
 * Forwards pointer clicks on this node to OnClickDelegate, passing the node and the event data.
 * Clicks are dropped while turned off through SetEventEnabled. That method also tints a Graphic:
 * white when enabled, the given hex colour when disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 界面点击监听：收到点击时调用 OnClickDelegate
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler
    {
        public delegate void PointerDelegate(GameObject go, PointerEventData eventData);

        public PointerDelegate OnClickDelegate { get; set; }

        private bool _isEventEnabled = true;

        /// <summary>
        /// 开关点击响应；关闭时图片染成 disabledColor（如 "#D1D1D1"），打开时恢复白色
        /// </summary>
        public void SetEventEnabled(bool isEnabled, Graphic graphic, string disabledColor)
        {
            _isEventEnabled = isEnabled;
            // A null graphic argument falls back to the Graphic on this node; if neither exists,
            // only the enabled flag changes.
            graphic = graphic ?? GetComponent<Graphic>();
            if (null == graphic)
            {
                return;
            }
            graphic.color = isEnabled ? Color.white : ParseColor(disabledColor);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Clicks while disabled, or with no delegate assigned, are dropped silently.
            if (!_isEventEnabled || null == OnClickDelegate)
            {
                return;
            }
            OnClickDelegate(gameObject, eventData);
        }

        // "#RRGGBB" 转颜色
        private static Color ParseColor(string hex)
        {
            // Example: "#D1D1D1" parses to 0xD1D1D1. Each byte, 209 / 255, gives about 0.82 for
            // red, green and blue, and alpha is always 1.
            int rgb = System.Convert.ToInt32(hex.TrimStart('#'), 16);
            return new Color((rgb >> 16 & 0xFF) / 255f, (rgb >> 8 & 0xFF) / 255f, (rgb & 0xFF) / 255f, 1f);
        }
    }
}
