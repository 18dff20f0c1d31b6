/*
 * Shows a progress value as an Image fill fraction and a "value/max" label; each part is skipped
 * when it is not assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 带文字的进度条：填充图按 当前/最大 填充，文字显示 "当前/最大"
    /// </summary>
    public class UITextSlider : MonoBehaviour
    {
        public Image Fill;

        public Text Value;

        public void SetValue(int value, int maxValue)
        {
            if (null != Fill)
            {
                // Example: 3 of 4 gives a fill of 0.75 and the label "3/4"; a max of 0 or less
                // gives an empty fill instead of a division by zero.
                Fill.fillAmount = maxValue > 0 ? (float)value / maxValue : 0f;
            }
            if (null != Value)
            {
                Value.text = value + "/" + maxValue;
            }
        }
    }
}
