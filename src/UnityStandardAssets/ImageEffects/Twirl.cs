/*
 * Twirl image effect: each rendered frame goes to ImageEffects.RenderDistortion with angle, center
 * and radius, drawing source into destination through material.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [ExecuteInEditMode]
	[AddComponentMenu ("Image Effects/Displacement/Twirl")]
	public class Twirl : ImageEffectBase
	{
		public Vector2 radius = new Vector2 (0.3f, 0.3f);
		[Range (0.0f, 360.0f)]
		public float angle = 50.0f;
		public Vector2 center = new Vector2 (0.5f, 0.5f);
        void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
		}

	}
}
