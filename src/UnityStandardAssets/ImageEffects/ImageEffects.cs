using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Helpers shared by the image effects.
    /// </summary>
    public static class ImageEffects
    {
        /// <summary>
        /// Puts the angle (in degrees, handed to the shader in radians), the centre and the radius on
        /// the material, and blits source into destination through it.
        /// </summary>
        public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
        {
            material.SetFloat("_Angle", angle * Mathf.Deg2Rad);
            material.SetVector("_CenterRadius", new Vector4(center.x, center.y, radius.x, radius.y));
            Graphics.Blit(source, destination, material);
        }
    }
}
