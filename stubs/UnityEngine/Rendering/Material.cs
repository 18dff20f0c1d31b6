// Stand-in for the Unity engine (UnityEngine.Material, Texture, RenderTexture, Sprite): plain data holders, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public Texture mainTexture;
        private Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        private Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();

        // The renderer that made this copy for itself (Renderer.material).
        internal object owner;

        /// <summary>
        /// Unity's Material has no parameterless constructor and needs a shader; this stub builds a
        /// white material without one.
        /// </summary>
        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
            m_Floats = new Dictionary<string, float>(source.m_Floats);
            m_Offsets = new Dictionary<string, Vector2>(source.m_Offsets);
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public void SetFloat(string name, float value)
        {
            m_Floats[name] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            Vector2 offset;
            return m_Offsets.TryGetValue(name, out offset) ? offset : new Vector2(0f, 0f);
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            m_Offsets[name] = value;
        }
    }

    public class Texture : Object
    {
    }

    public class RenderTexture : Texture
    {
    }

    public class Sprite : Object
    {
    }
}
