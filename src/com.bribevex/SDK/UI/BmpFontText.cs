/*
 * A Text subclass whose bmpText reads and writes the inherited text, so it behaves exactly like
 * setting text.
 */
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 位图字体文字（连击数等美术字）：bmpText 为显示的内容
    /// </summary>
    public class BmpFontText : Text
    {
        public string bmpText
        {
            get { return text; }
            set { text = value; }
        }
    }
}
