// Stand-in for the Unity engine (UnityEngine.UI: Graphic, Text, Image, RawImage): nothing is drawn; what would be shown is kept.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public bool raycastTarget = true;
        private Material m_Material;

        public virtual Material material
        {
            get { return m_Material ?? (m_Material = new Material()); }
            set { m_Material = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public int fontSize = 14;
        private string m_Text = "";

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        // Not in Unity's Text: the game calls it as TMP_Text.SetText (BallTableUIView).
        public void SetText(string value)
        {
            text = value;
        }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        private float m_FillAmount = 1f;

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }
}
