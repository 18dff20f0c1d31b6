// Stand-in for TextMesh Pro (TMPro: TMP_Text, TextMeshPro, TextMeshProUGUI): nothing is drawn; the text is kept.
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        public float fontSize = 36f;
        private string m_Text = "";

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }

    public class TextMeshPro : TMP_Text
    {
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
