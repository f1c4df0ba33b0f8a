// Stand-in for Unity Standard Assets' MotionBlur image effect: a camera component holding its shader and blur amount; nothing is rendered headless.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : MonoBehaviour
	{
		public Shader shader;
		/// <summary>
		/// Starts at 0 here; Standard Assets' default is 0.8.
		/// </summary>
		public float blurAmount;
	}
}
