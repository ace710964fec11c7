using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Base of the image effects: holds the shader an effect draws with, and the material made from
    /// it on first use and kept after.
    /// </summary>
    public class ImageEffectBase : MonoBehaviour
    {
        public Shader shader;
        private Material m_Material;

        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material(shader);
                }
                return m_Material;
            }
        }
    }
}
