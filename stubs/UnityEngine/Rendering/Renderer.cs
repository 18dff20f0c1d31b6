// Stand-in for the Unity engine (UnityEngine.Renderer, MeshRenderer): nothing is drawn; a renderer keeps its material.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        private Material m_Material;

        public Material sharedMaterial
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        // As in Unity, the first use gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (m_Material == null || m_Material.owner != this)
                {
                    m_Material = m_Material == null ? new Material() : new Material(m_Material);
                    m_Material.owner = this;
                }
                return m_Material;
            }
            set { m_Material = value; }
        }

        public Material[] materials
        {
            get { return new Material[] { material }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }
}
