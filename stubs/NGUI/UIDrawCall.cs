// Stands in for NGUI (UIDrawCall): NGUI's batched draw calls; nothing is drawn here, so nothing is held to release.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	/// <summary>
	/// Empty here; NGUI destroys its inactive draw calls.
	/// </summary>
	public static void ReleaseInactive()
	{
	}
}
